/*
 * Each register operation is forwarded to the HER register through CallHer, which opens a fresh
 * AddressRegistryBL on the stored connection string for that one call and disposes it afterwards.
 * The two wrapper methods build the request message from plain arguments, run the full operation
 * and return only the response's body member. InstanceContextMode.Single with
 * ConcurrencyMode.Multiple lets one instance serve concurrent calls, so the only state they share
 * is the read-only connection string. Test just echoes its argument.
 */
using System;
using System.ServiceModel;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryService
{
    /// <summary>
    /// The AddReg web service: answers the IRRESH operations and their wrappers from the HER
    /// register, through an AddressRegistryBL on this service's database.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AddRegService : IAddRegService
    {
        private readonly string _connectionString;

        public AddRegService(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Concurrent calls never share a business-layer object, because each one gets its own; the
        /// using block disposes it even when the call throws.
        /// </summary>
        private T CallHer<T>(Func<CommunicationPartyServiceInterface, T> call)
        {
            using (AddressRegistryBL.AddressRegistryBL bl = new AddressRegistryBL.AddressRegistryBL(_connectionString))
            {
                return bl.CallHer(call);
            }
        }

        public string Test(string s)
        {
            return s;
        }

        /// <summary>
        /// Example: herId "12" becomes a GetAdressInformationRequest with HerID "12", and the
        /// caller receives just the AddressInformation of the response.
        /// </summary>
        public AddressInformationResult GetAddressInformationWrapper(string herId)
        {
            return GetAdressInformation(new GetAdressInformationRequest { HerID = herId }).AddressInformation;
        }

        public GetCommunicationPartiesOutputMsg GetCommunicationPartiesWrapper(string searchString, bool exactSearch, bool searchOnlyActive)
        {
            return GetCommunicationParties(new GetCommunicationPartiesRequest { SearchString = searchString, ExactSearch = exactSearch, SearchOnlyActive = searchOnlyActive }).CommunicationParties;
        }

        public CreateCommunicationPartyResponse CreateCommunicationParty(CreateCommunicationPartyRequest request)
        {
            return CallHer(her => her.CreateCommunicationParty(request));
        }

        public UpdateCommunicationPartyResponse UpdateCommunicationParty(UpdateCommunicationPartyRequest request)
        {
            return CallHer(her => her.UpdateCommunicationParty(request));
        }

        public GetAdressInformationResponse GetAdressInformation(GetAdressInformationRequest request)
        {
            return CallHer(her => her.GetAdressInformation(request));
        }

        public GetCommunicationPartiesResponse GetCommunicationParties(GetCommunicationPartiesRequest request)
        {
            return CallHer(her => her.GetCommunicationParties(request));
        }

        /// <summary>
        /// Nothing to release: the instance holds only a string, and each call disposes its own
        /// business layer.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
