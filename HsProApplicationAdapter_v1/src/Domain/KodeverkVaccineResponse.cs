/*
 * Upper-case record storing one vaccine code and its description under an int KODEVERKSLNO, keyed
 * by ID.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class KODEVERKVACCINERESPONSE
    {
        public KODEVERKVACCINERESPONSE()
        {

        }
        public virtual int ID { get; set; }
        public virtual int KODEVERKSLNO { get; set; }
        public virtual string VACCINECODE { get; set; }
        public virtual string VACCINEDESCRIPTION { get; set; }
    }
}
