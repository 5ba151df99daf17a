using System;
using System.ServiceModel;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// One call to a SOAP service over BasicHttp on a channel of its own, opened and closed for the call.
    /// An https address sends the username and password by basic authentication.
    /// </summary>
    public static class BasicHttpChannel
    {
        public static T Call<TChannel, T>(string address, string username, string password, Func<TChannel, T> call)
        {
            bool secure = address.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            BasicHttpBinding binding = new BasicHttpBinding(secure ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            if (secure)
            {
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            }

            ChannelFactory<TChannel> factory = new ChannelFactory<TChannel>(binding, new EndpointAddress(address));
            factory.Credentials.UserName.UserName = username;
            factory.Credentials.UserName.Password = password;
            TChannel channel = factory.CreateChannel();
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
