/*
 * Upper-case record with three pairs of int fields (REGDATO and REGKL, SENDTDATO and SENDTKL,
 * SVARDATO and SVARKL), plus SUKSESSKODE, FEILMELDING, four PER fields, three ARSAK strings and a
 * reference to a Message.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class SVKPERSONSOK
    {
        public SVKPERSONSOK()
        {

        }
        public virtual int Nr { get; set; }
        /// <summary>
        /// SFILNR is the only nullable int; every other int reads 0 when unset, so 0 cannot be told
        /// apart from a missing value.
        /// </summary>
        public virtual int? SFILNR { get; set; }
        public virtual int SJOBNR { get; set; }
        public virtual string REGANSATT { get; set; }
        public virtual int REGDATO { get; set; }
        public virtual int REGKL { get; set; }
        public virtual int SENDTDATO { get; set; }
        public virtual int SENDTKL { get; set; }
        public virtual int SVARDATO { get; set; }
        public virtual int SVARKL { get; set; }
        public virtual int SUKSESSKODE { get; set; }
        public virtual string FEILMELDING { get; set; }
        public virtual int PERFDT { get; set; }
        public virtual string PERPNR { get; set; }
        public virtual string PERENAVN { get; set; }
        public virtual string PERFNAVN { get; set; }
        public virtual byte GIMELDINGOMSVAR { get; set; }
        public virtual string ARSAKCODE { get; set; }
        public virtual string ARSAKNAVN { get; set; }
        public virtual string ARSAKMESSAGETYPE { get; set; }
        public virtual Message Message { get; set; }
    }
}
