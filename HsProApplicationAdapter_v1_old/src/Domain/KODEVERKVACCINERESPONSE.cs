/*
 * Holds one VACCINECODE with its VACCINEDESCRIPTION, next to an ID and a KODEVERKSLNO number;
 * every member is plainly settable.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class KODEVERKVACCINERESPONSE
    {
        public KODEVERKVACCINERESPONSE() { }

        public virtual int ID { get; set; }
        public virtual int KODEVERKSLNO { get; set; }
        public virtual string VACCINECODE { get; set; }
        public virtual string VACCINEDESCRIPTION { get; set; }
    }
}
