/*
 * Upper-case record with an int KODEVERK and ENDRINGSDATO, paired DATO and KL int fields for REG,
 * SENDT, SVAR and IMPORTERT, the IMPORTERTANSATT and IMPORTFIL strings, and a Message link.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class SVKREKVKODEVERK
    {
        public SVKREKVKODEVERK()
        {

        }
        public virtual int Nr { get; set; }
        /// <summary>
        /// SFILNR is nullable while SJOBNR is not, so an unset SJOBNR is stored as 0.
        /// </summary>
        public virtual int? SFILNR { get; set; }
        public virtual int SJOBNR { get; set; }
        public virtual int KODEVERK { get; set; }
        public virtual int ENDRINGSDATO { get; set; }
        public virtual string REGANSATT { get; set; }
        public virtual int REGDATO { get; set; }
        public virtual int REGKL { get; set; }
        public virtual int SENDTDATO { get; set; }
        public virtual int SENDTKL { get; set; }
        public virtual int SVARDATO { get; set; }
        public virtual int SVARKL { get; set; }
        public virtual int IMPORTERTDATO { get; set; }
        public virtual int IMPORTERTKL { get; set; }
        public virtual string IMPORTERTANSATT { get; set; }
        public virtual string IMPORTFIL { get; set; }
        public virtual Message Message { get; set; }
    }
}
