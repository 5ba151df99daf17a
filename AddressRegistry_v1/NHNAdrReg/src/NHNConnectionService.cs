using System;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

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
            return BasicHttpChannel.Call(ConnectionParameters.Uri, ConnectionParameters.UserName, ConnectionParameters.Password, call);
        }
    }
}
