/*
 * Holds connection settings under a ConfigNavn: Host, Port, Brukernavn, Passord, Timeout,
 * BrukProxy and a CurrentConfig flag.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class LinkConfig
    {
        public virtual int Id { get; private set; }
        public virtual string ConfigNavn { get; set; }
        public virtual string Host { get; set; }
        public virtual int Port { get; set; }
        public virtual string Brukernavn { get; set; }
        public virtual string Passord { get; set; }
        public virtual int Timeout { get; set; }
        public virtual bool BrukProxy { get; set; }
        public virtual bool CurrentConfig { get; set; }

        /// <summary>
        /// New objects start with Timeout 10 and both flags false; Port stays 0 until set.
        /// </summary>
        public LinkConfig()
        {
            BrukProxy = false;
            CurrentConfig = false;
            Timeout = 10;
        }
    }
}
