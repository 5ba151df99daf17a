/*
 * Record with an Nr key, an OPPNR number, a FEILMELDING string and int AVVISTAV and AVVISTDATO
 * values; only the string can be null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class SVKAVVISTVAKSINE
    {
        public SVKAVVISTVAKSINE() { }
        public virtual int Nr { get; set; }
        public virtual int OPPNR { get; set; }
        public virtual string FEILMELDING { get; set; }
        public virtual int AVVISTAV { get; set; }
        public virtual int AVVISTDATO { get; set; }
    }
}
