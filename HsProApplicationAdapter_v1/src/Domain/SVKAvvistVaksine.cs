/*
 * Upper-case record keyed by Nr, holding an int OPPNR, a FEILMELDING string and two ints, AVVISTAV
 * and AVVISTDATO, none of them a DateTime.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class SVKAVVISTVAKSINE
    {
        public SVKAVVISTVAKSINE()
        {

        }
        public virtual int Nr { get; set; }
        public virtual int OPPNR { get; set; }
        public virtual string FEILMELDING { get; set; }
        public virtual int AVVISTAV { get; set; }
        public virtual int AVVISTDATO { get; set; }
    }
}
