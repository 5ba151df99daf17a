/*
 * Pairs one Journaltype with one Instans and attaches an HcpType and HcpId to that pair, much as
 * HsKomConfig does for an Instans alone.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class JournaltypeInstans
    {
        private int _id;

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual Journaltype RelatedJournaltype { get; set; }
        public virtual Instans RelatedInstans { get; set; }
        public virtual string HcpType { get; set; }
        public virtual string HcpId { get; set; }
    }
}
