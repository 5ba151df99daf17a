/*
 * Holds the shared service client that the search controls call. Assign it before any search.
 */
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    public static class SearchClient
    {
        public static IAddRegService Client { get; set; }
    }
}
