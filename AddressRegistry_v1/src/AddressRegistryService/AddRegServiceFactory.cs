using System;
using System.Net;
using System.ServiceModel;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryService
{
    /// <summary>
    /// Makes the host of the AddReg web service; the caller opens and closes it.
    /// </summary>
    public static class AddRegServiceFactory
    {
        public static ServiceHost CreateAddRegServer(int port, string connectionString)
        {
            Uri uri = new Uri(String.Format("http://{0}:{1}/", Dns.GetHostName(), port));
            ServiceHost host = new ServiceHost(new AddRegService(connectionString), uri);
            BasicHttpBinding binding = new BasicHttpBinding();
            // Raises the default 64 KB limit on incoming messages to int.MaxValue bytes.
            binding.MaxReceivedMessageSize = int.MaxValue;
            host.AddServiceEndpoint(typeof(IAddRegService), binding, "/");
            return host;
        }
    }
}
