/*
 * Data contracts for one party of the NHN address register, all in the CommunicationPartyService
 * namespace. The base class carries identity, names, municipality, postal address and a list of
 * typed electronic addresses. The EDI, phone and fax properties have no DataMember, so they are
 * not serialized; each read searches ElectronicAddresses again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities
{
    /// <summary>
    /// What the NHN address register holds about one communication party. The EDI, phone and fax
    /// numbers are read from its electronic addresses.
    /// </summary>
    [DataContract(Namespace = CommunicationPartyService.Namespace)]
    public class CommunicationPartyBase
    {
        public const string HerIdTypeId = "HER";
        public const string OrganizationNumberTypeId = "ENH";

        public CommunicationPartyBase()
        {
            // Starting with an empty list lets the address getters return null, rather than throw,
            // on a party built in code.
            ElectronicAddresses = new List<CommunicationPartyElectronicAddress>();
        }

        [DataMember]
        public int HerId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PublicName { get; set; }

        /// <summary>
        /// 0 when the party has no organization number.
        /// </summary>
        [DataMember]
        public int OrganizationNumber { get; set; }

        [DataMember]
        public string MunicipalityNumber { get; set; }

        [DataMember]
        public string MunicipalityName { get; set; }

        [DataMember]
        public CommunicationPartyPostalAddress PostalAddress { get; set; }

        [DataMember]
        public List<CommunicationPartyElectronicAddress> ElectronicAddresses { get; set; }

        /// <summary>
        /// Computed on each read and not part of the contract, so setting ElectronicAddresses
        /// changes it at once.
        /// </summary>
        public string EdiAddress
        {
            get { return GetElectronicAddress("E_EDI"); }
        }

        public string PhoneNumber
        {
            get { return GetElectronicAddress("E_TLF"); }
        }

        public string FaxNumber
        {
            get { return GetElectronicAddress("E_FAX"); }
        }

        /// <summary>
        /// Takes the Address of the first entry whose TypeCodeValue equals the code exactly, case
        /// included. No match gives null. For example, entries E_TLF "111" then E_TLF "222" give
        /// "111", and "e_tlf" matches nothing.
        /// </summary>
        private string GetElectronicAddress(string typeCodeValue)
        {
            return ElectronicAddresses.Where(a => a.TypeCodeValue == typeCodeValue).Select(a => a.Address).FirstOrDefault();
        }
    }

    /// <summary>
    /// One electronic address, with its type code as the register writes it (E_EDI, E_TLF...).
    /// </summary>
    [DataContract(Namespace = CommunicationPartyService.Namespace)]
    public class CommunicationPartyElectronicAddress
    {
        [DataMember]
        public string TypeCodeValue { get; set; }

        [DataMember]
        public string Address { get; set; }
    }

    [DataContract(Namespace = CommunicationPartyService.Namespace)]
    public class CommunicationPartyPostalAddress
    {
        [DataMember]
        public string StreetAddress { get; set; }

        [DataMember]
        public string PostOfficeBoxIdentifier { get; set; }

        /// <summary>
        /// Held as an int, so leading zeros are lost: postal code 0150 arrives as 150.
        /// </summary>
        [DataMember]
        public int PostalCode { get; set; }
    }
}
