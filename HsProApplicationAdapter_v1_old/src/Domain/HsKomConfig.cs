/*
 * Ties one Instans to an HcpType and HcpId pair; Id has a private setter and nothing inside the
 * class assigns it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class HsKomConfig
    {
        private int _id;

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual Instans RelatedInstans { get; set; }
        public virtual string HcpType { get; set; }
        public virtual string HcpId { get; set; }
    }
}
