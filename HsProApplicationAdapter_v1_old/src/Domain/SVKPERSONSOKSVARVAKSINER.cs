/*
 * Row carrying an SVKPERSONSOKSVARNR number, OPP int values, a byte OPPHENDELSESTYPE and an
 * OPPVAKSINEKODE string; PersonRegInstNr and PersonSNr are the only nullable members, so only they
 * can be absent.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class SVKPERSONSOKSVARVAKSINER
    {
        public SVKPERSONSOKSVARVAKSINER() { }
        public virtual int Nr { get; set; }
        public virtual int SVKPERSONSOKSVARNR { get; set; }
        public virtual int OPPHREGINSTNR { get; set; }
        public virtual int OPPSNR { get; set; }
        public virtual int OPPHENDELSESDATO { get; set; }
        public virtual int OPPHENDRINGSDATO { get; set; }
        public virtual byte OPPHENDELSESTYPE { get; set; }
        public virtual string OPPVAKSINEKODE { get; set; }
        public virtual int? PersonRegInstNr { get; set; }
        public virtual int? PersonSNr { get; set; }
    }
}
