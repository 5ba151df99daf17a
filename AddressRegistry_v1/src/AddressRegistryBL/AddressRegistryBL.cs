/*
 * Business layer over the local xAR_ copy and the HER register. The local-copy methods return what
 * DL's methods of the same name return, unchanged. HER lookups go through CallHer, which reads the
 * login from static fields. SetAdressRegistryLoginStatic must therefore run once before any HER
 * call, and its values then apply to every instance.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.SOAP;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBL
{
    /// <summary>
    /// The address registry: the local copy of contacts in the xAR_ tables, and lookups in the HER
    /// register at the address and login set by SetAdressRegistryLoginStatic.
    /// </summary>
    public class AddressRegistryBL : BusinessLayerBase<AddressRegistryDataLayer>
    {
        /// <summary>
        /// Static and shared by all instances and threads; a later SetAdressRegistryLoginStatic
        /// replaces the login for all of them.
        /// </summary>
        private static string _herAddress;
        private static string _herUsername;
        private static string _herPassword;

        public AddressRegistryBL(string connectionString) : base(connectionString) { }

        /// <summary>
        /// Sets the HER register's address and login for every instance in this process.
        /// </summary>
        public static void SetAdressRegistryLoginStatic(string url, string username, string password)
        {
            _herAddress = url;
            _herUsername = username;
            _herPassword = password;
        }

        #region Local copy

        public Contact GetContactFromGuid(string contactGuid)
        {
            return DL.GetContactFromGuid(contactGuid);
        }

        public string StoreContact(Contact contact, enumContactCreator contactCreator)
        {
            return DL.StoreContact(contact, contactCreator);
        }

        public void DeleteContact(string contactGuid)
        {
            DL.DeleteContact(contactGuid);
        }

        #endregion

        #region HER register

        public AddressInformationResult GetAddressInformation(string herId)
        {
            // Only the AddressInformation part of the response reaches the caller.
            return CallHer(her => her.GetAdressInformation(new GetAdressInformationRequest { HerID = herId }).AddressInformation);
        }

        public GetCommunicationPartiesOutputMsg GetCommunicationParties(string searchString, bool exactSearch, bool searchOnlyActive)
        {
            // The three arguments go into the request unchanged, and only its CommunicationParties
            // part is returned.
            return CallHer(her => her.GetCommunicationParties(new GetCommunicationPartiesRequest { SearchString = searchString, ExactSearch = exactSearch, SearchOnlyActive = searchOnlyActive }).CommunicationParties);
        }

        public T CallHer<T>(Func<CommunicationPartyServiceInterface, T> call)
        {
            // Only the address is checked: a null or empty address fails here, before any
            // connection, while a null user name or password is passed on as is.
            if (string.IsNullOrEmpty(_herAddress))
            {
                throw new Exception("No address for the HER register, set it with SetAdressRegistryLoginStatic.");
            }
            // The caller's delegate gets the service interface and its result is returned; opening
            // the connection and logging in happen inside Call.
            return CommunicationPartyServiceClient.Call(_herAddress, _herUsername, _herPassword, call);
        }

        #endregion
    }
}
