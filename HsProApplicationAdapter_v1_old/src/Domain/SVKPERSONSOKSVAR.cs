/*
 * Flat SVKPERSONSOKSVAR row carrying an SVKPERSONSOKNR number, int PER fields (PERSVKREGINSTNR,
 * PERSVKSNR, PERFYLKENR, PERKOMMUNENR, PERPOSTNR, PERFDT), strings such as PERADRESSE, PERENAVN,
 * PERFNAVN and PERPNR, and a second set of PERM fields. Nothing here is nullable, so an unset
 * number reads 0 and an unset string null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class SVKPERSONSOKSVAR
    {

        public SVKPERSONSOKSVAR() { }
        public virtual int Nr { get; set; }
        public virtual int SVKPERSONSOKNR { get; set; }
        public virtual int PERSVKREGINSTNR { get; set; }
        public virtual int PERSVKSNR { get; set; }
        public virtual int PERFYLKENR { get; set; }
        public virtual int PERKOMMUNENR { get; set; }
        public virtual int PERPOSTNR { get; set; }
        public virtual string PERADRESSE { get; set; }
        public virtual string PERENAVN { get; set; }
        public virtual string PERFNAVN { get; set; }
        public virtual int PERFDT { get; set; }
        public virtual string PERPNR { get; set; }
        /// <summary>
        /// PERKJONN is a byte, unlike the int fields around it.
        /// </summary>
        public virtual byte PERKJONN { get; set; }
        public virtual string PERMENAVN { get; set; }
        public virtual string PERMFNAVN { get; set; }
        public virtual int PERMFDT { get; set; }
        public virtual string PERMPNR { get; set; }
        public virtual int PERENDRINGSDATO { get; set; }
        public virtual int PERUAKTUELLDATO { get; set; }
    }
}
