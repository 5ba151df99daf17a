using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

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
            return BasicHttpChannel.Call(address, username, password, call);
        }
    }
}
