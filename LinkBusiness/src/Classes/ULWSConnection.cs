/*
 * Sets defaults for a WSConnConfig: a 10000 ms timeout, no proxy, and localhost on port 5610.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [Serializable]
    public class ULWSConnection : WSConnConfig
    {
        public ULWSConnection()
        {
            this.TimeoutMilliseconds = 10000;
            this.UseProxy = false;
            this.Host = "localhost";
            this.Port = 5610;
        }
    }
}
