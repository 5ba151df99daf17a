/*
 * Enumerations that classify a contact by kind, by the registry that created it, by the key an
 * address search uses, and by field group. Each has Unknown = 0, so an unset field reads as
 * Unknown.
 */
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;
using System.ServiceModel;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses
{
    public enum enumContactType
    {
        Unknown = 0,
        Organization = 1,
        Person = 2,
        Service = 3,
    }

    /// <summary>
    /// Beskriver hvilket register som har opprettet kontakten.
    /// </summary>
    public enum enumContactCreator
    {
        Unknown = 0,
        /// <summary>
        /// HER
        /// </summary>
        HER = 1,
        /// <summary>
        /// Adresseregisteret
        /// </summary>
        AddReg = 2,
        /// <summary>
        /// Alias with the same value 2 as AddReg, so ToString of 2 may give either name.
        /// </summary>
        AddressRegistry = AddReg,
        /// <summary>
        /// Link
        /// </summary>
        Link = 3
    }

    public enum enumAddressSearchType
    {
        Unknown = 0,
        /// <summary>
        /// Values 1 to 6 pair each search key with either an organization number or a Resh id.
        /// </summary>
        HPRNumberWithOrgNr = 1,
        HPRNumberWithReshId = 2,
        BirthNumberWithOrgNr = 3,
        BirthNumberWithReshId = 4,
        ServiceCodeWithOrgNr = 5,
        ServiceCodeWithReshId = 6,
        EDIAddress = 7,
        HerId = 8,
        HealthCareSystemId = 9,
        OrganizationNumber = 10,
        ReshId = 11
    }

    public enum enumFieldGroupType {
        Unknown = 0,
        ElectronicAddress = 1,
        GeographicAddress = 2,
        SupportedServices = 3,
        /// <summary>
        /// No member has value 4, and LinkPartner below shares 5 with LinkFields.
        /// </summary>
        LinkFields = 5,
        LinkPartner = LinkFields,
        HsproFields = 6
    }

}
