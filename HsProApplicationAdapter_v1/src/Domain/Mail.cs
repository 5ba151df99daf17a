/*
 * Upper-case record numbered by NR, with AVSENDER, MOTTAKER and TEKST strings; every other field
 * is a nullable int or byte, none of them a DateTime, so any date conversion happens outside this
 * class.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Mail
    {

        public Mail()
        {

        }
        public virtual int NR { get; set; }
        public virtual int? MELDING { get; set; }
        public virtual int? DATO { get; set; }
        public virtual int? KLOKKA { get; set; }
        public virtual string AVSENDER { get; set; }
        public virtual byte? STATUS { get; set; }
        public virtual int? LESTDATO { get; set; }
        public virtual int? LESTKLOKKA { get; set; }
        public virtual string MOTTAKER { get; set; }
        public virtual int? DAG { get; set; }
        public virtual string TEKST { get; set; }
    }
}
