using System;
using System.ServiceModel;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.SOAP
{
    /// <summary>
    /// Opens channels to the HER register's CommunicationPartyServiceInterface at a configured
    /// address. An https address sends the username and password by basic authentication.
    /// </summary>
    public static class CommunicationPartyServiceClient
    {
        public static T Call<T>(string address, string username, string password, Func<CommunicationPartyServiceInterface, T> call)
        {
            bool secure = address.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            BasicHttpBinding binding = new BasicHttpBinding(secure ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            if (secure)
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }

            ChannelFactory<CommunicationPartyServiceInterface> factory = new ChannelFactory<CommunicationPartyServiceInterface>(binding, new EndpointAddress(address));
            factory.Credentials.UserName.UserName = username;
            factory.Credentials.UserName.Password = password;
            CommunicationPartyServiceInterface channel = factory.CreateChannel();
            try
            {
                T result = call(channel);
                ((IClientChannel)channel).Close();
                return result;
            }
            finally
            {
                ((IClientChannel)channel).Abort();
                factory.Abort();
            }
        }
    }
}
