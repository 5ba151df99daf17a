/*
 * Named settings record with Host, Port, Brukernavn, Passord and Timeout, plus two flags,
 * BrukProxy and CurrentConfig.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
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
        /// A new instance starts with both flags false and Timeout at 10; the public setters can
        /// replace these afterwards.
        /// </summary>
        public LinkConfig()
        {
            BrukProxy = false;
            CurrentConfig = false;
            Timeout = 10;
        }
    }
}
