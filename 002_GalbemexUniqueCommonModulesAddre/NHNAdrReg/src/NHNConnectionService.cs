using System;
using System.ServiceModel;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;

namespace Galbemex.Common.NHNAdrReg
{
    /// <summary>
    /// The connection to the NHN address register given by ConnectionParameters; each call opens
    /// and closes its own channel. An https address sends the login by basic authentication.
    /// </summary>
    public class NHNConnectionService
    {
        public IAddressRegistryConnectionParameters ConnectionParameters { get; set; }

        public T Call<T>(Func<ICommunicationPartyService, T> call)
        {
            string address = ConnectionParameters.Uri;
            bool secure = address.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            BasicHttpBinding binding = new BasicHttpBinding(secure ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            if (secure)
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }

            ChannelFactory<ICommunicationPartyService> factory = new ChannelFactory<ICommunicationPartyService>(binding, new EndpointAddress(address));
            factory.Credentials.UserName.UserName = ConnectionParameters.UserName;
            factory.Credentials.UserName.Password = ConnectionParameters.Password;
            ICommunicationPartyService channel = factory.CreateChannel();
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
