/*
 * Holds an Ansatt record: a string Id that only the class itself can assign, plus freely settable
 * Etternavn and Fornavn strings.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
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
