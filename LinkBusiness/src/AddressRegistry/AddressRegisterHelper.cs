/*
 * Turns one address-registry communication party into a new local Organization and returns it. The
 * parent organization gets only a name. Each electronic address whose type code is known becomes
 * an ElectronicAddress; any other code sends a notification and the address is dropped. A postal
 * address, if the party has one, is added as a single geographic address.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.AddressRegistry
{
    public class AddressRegisterHelper
    {
        /// <summary>
        /// communicationParty and its ElectronicAddresses are dereferenced without checks, so
        /// passing null for either throws a NullReferenceException.
        /// </summary>
        public static Organization MapSearchResultItemToOrganization(CommunicationParty communicationParty)
        {
            var parentOrg = new Organization
            {
                Name = communicationParty.ParentOrganizationName,
            };

            // ContactGuid is new on every call, so mapping the same party twice gives two
            // organizations with different GUIDs. The numbers are formatted with the invariant
            // culture, so HerId 12345 becomes "12345" on any machine.
            var org = new Organization
            {
                ContactGuid = Guid.NewGuid().ToString(),
                Name = communicationParty.Name,
                PublicName = communicationParty.PublicName,
                CountyName = communicationParty.MunicipalityName,
                CountyNumber = communicationParty.MunicipalityNumber,
                OrganizationNumber = communicationParty.OrganizationNumber.ToString(System.Globalization.CultureInfo.InvariantCulture),
                ContactCreator = enumContactCreator.AddressRegistry,
                HerId = communicationParty.HerId.ToString(System.Globalization.CultureInfo.InvariantCulture),
                ParentOrg = parentOrg
            };

            foreach (var addressRegisterAddress in communicationParty.ElectronicAddresses)
            {
                // The type stays null when the code is unknown, and the check below then drops the
                // address.
                ElectronicAddressCodeTypeCode? type = null;

                switch (addressRegisterAddress.TypeCodeValue)
                {
                    case "E_EDI": // Mhis ID 
                        type = ElectronicAddressCodeTypeCode.MHIS;
                        break;
                    case "E_DS": // Digital post address
                        type = ElectronicAddressCodeTypeCode.Digipost;
                        break;
                    case "E_TLF": // Phone for SMS
                        type = ElectronicAddressCodeTypeCode.Cellphone;
                        break;
                    case "E_FAX": // Fax number
                        type = ElectronicAddressCodeTypeCode.Fax;
                        break;
                    default:
                        // One notification goes out for each unknown address, so a party with
                        // three unknown codes sends three. The organization number is passed along
                        // as the reference.
                        LogNotifier.SendNotification("Ukjente elektroniske adresser fra adresseregisteret", $"Vi har mottatt en elektronisk adresse på '{org.Name}' som ikke kan brukes av LINK. Sjekk at boksene er riktig sjekket på portal.example.", LogNotifier.LogCodesLinkBusiness.L403, null, null, null, org.OrganizationNumber);
                        break;
                }

                if (type.HasValue)
                    org.ElectronicAddresses.Add(new ElectronicAddress { Address = addressRegisterAddress.Address, AddressType = type.Value });
            }

            if (communicationParty.PostalAddress != null)
            {
                // Street and box are joined into one field: StreetAddress "Storgata 1" with box
                // "12" becomes "Storgata 1, Postboks 12".
                org.GeographicAddresses.Add(new GeographicAddress
                {
                    AddressType = GeographicAddressCodeTypeCode.PostalAddress,
                    Streetname = communicationParty.PostalAddress.StreetAddress + ", Postboks " + communicationParty.PostalAddress.PostOfficeBoxIdentifier,
                    ZipCode = communicationParty.PostalAddress.PostalCode.ToString(System.Globalization.CultureInfo.InvariantCulture)
                });
            }
            return org;
        }
    }
}
