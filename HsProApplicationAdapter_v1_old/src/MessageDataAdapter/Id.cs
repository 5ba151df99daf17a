/*
 * Holds an identifier value together with its type; the internal constructor takes the value first
 * and the type second, the reverse of the field order.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{
    public struct Id
    {
        public string IdType;
        public string IdValue;

        internal Id (string id, string idType)
        {
            IdValue = id;
            IdType = idType;
        }
    }
}
