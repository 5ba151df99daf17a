/*
 * Pairs an identifier value with its type label. The constructor takes the value first, then the
 * type.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    public struct Id
    {
        public string IdType;
        public string IdValue;

        internal Id(string id, string idType)
        {
            IdValue = id;
            IdType = idType;
        }
    }
}
