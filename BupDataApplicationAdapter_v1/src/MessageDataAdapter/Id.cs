/*
 * Pairs an identifier value with its type string. Only this assembly can construct one, though
 * both fields stay public and writable.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.BupDataApplicationAdapter_v1.MessageDataAdapter
{
    public struct Id
    {
        public string IdValue;
        public string IdType;
        internal Id(string id, string idType)
        {
            IdValue = id;
            IdType = idType;
        }
    }
}
