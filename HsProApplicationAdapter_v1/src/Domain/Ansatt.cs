/*
 * Entity keyed by a string Id with a private setter, so only the class itself or reflection can
 * assign it; it carries two name strings.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Ansatt
    {
        private string _id;
        public virtual string Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual string Etternavn { get; set; }
        public virtual string Fornavn { get; set; }
    }
}
