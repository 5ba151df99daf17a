/*
 * Client contract with two lookups: address information by HER id, and a string search that can
 * require exact matches and only active parties.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom
{
    public interface ICommunicationPartySearchClient
    {
        AddressInformationResult GetAddressInformation(string herId);
        GetCommunicationPartiesOutputMsg GetCommunicationParties(string searchString, bool exactSearch, bool searchOnlyActive);
    }

}
