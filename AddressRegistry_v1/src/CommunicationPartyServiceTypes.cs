/*
 * Data and message types for the register's SOAP operations. Every data class is Serializable and
 * carries an XmlType in the register's namespace, so XmlSerializer maps it to the service's
 * elements. Each operation has a message-contract pair: create and update send an
 * OrganizationResultElement and get back a HerID or an Updated flag; an address lookup sends a
 * HerID and gets an AddressInformationResult; a search sends a string and two flags and gets its
 * hits grouped by kind. The three result elements implement IResultElement and answer Type with a
 * constant, so mixed hits can be told apart.
 */
using System;

// The IRRESH message and data types of CommunicationPartyServiceInterface, with only the members
// the address registry reads and writes.

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class ElectronicAddressCodeType
{
    /// <summary>
    /// Serialized as a child Code element inside the AddressType element of an address.
    /// </summary>
    public ElectronicAddressCodeTypeCode Code { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class ElectronicAddressType
{
    public ElectronicAddressCodeType AddressType { get; set; }
    public string Address { get; set; }
    public string Description { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class GeographicAddressCodeType
{
    public GeographicAddressCodeTypeCode Code { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class GeographicAddressType
{
    public GeographicAddressCodeType AddressType { get; set; }
    public string Streetname { get; set; }
    public string Streetnumber { get; set; }
    public string POBoxNumber { get; set; }
    public string PostalArea { get; set; }
    /// <summary>
    /// Every address part is a string, so a zip code such as "0150" keeps its leading zero as
    /// received.
    /// </summary>
    public string ZipCode { get; set; }
}

/// <summary>
/// The addresses of one communication party, looked up by its HER id.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class AddressInformationResult
{
    /// <summary>
    /// XmlSerializer writes each array as a wrapping element with one child element per address.
    /// </summary>
    public ElectronicAddressType[] ElectronicAddresses { get; set; }
    public GeographicAddressType[] GeographicAddresses { get; set; }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class OrganizationResultElement : IResultElement
{
    /// <summary>
    /// A string here and in the request messages, so a hit's HerID passes unchanged into
    /// GetAdressInformationRequest.HerID.
    /// </summary>
    public string HerID { get; set; }
    public string Name { get; set; }
    public string CountyNumber { get; set; }
    public string CountyName { get; set; }
    public string ReshID { get; set; }
    public string OrganizationNumber { get; set; }
    public string DerivedOrganizationID { get; set; }
    /// <summary>
    /// The Parent_ members carry the parent organization's data flat on this element instead of as
    /// a nested element.
    /// </summary>
    public string Parent_OrganizationNumber { get; set; }
    public string Parent_OrganizationName { get; set; }
    public string Parent_DerivedOrganizationID { get; set; }
    public string Parent_ReshID { get; set; }
    /// <summary>
    /// Nullable, so a missing date stays null instead of DateTime.MinValue.
    /// </summary>
    public DateTime? ValidFrom { get; set; }
    public DateTime? ValidTo { get; set; }

    /// <summary>
    /// Get-only, so XmlSerializer skips it; the constant "Organization" lets a list of
    /// IResultElement hits show each hit's kind.
    /// </summary>
    public string Type { get { return "Organization"; } }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class PersonResultElement : IResultElement
{
    public string HerID { get; set; }
    public string Name { get; set; }
    public string Parent_OrganizationName { get; set; }
    public string CountyName { get; set; }

    /// <summary>
    /// Constant "Person"; having no setter, it is not serialized.
    /// </summary>
    public string Type { get { return "Person"; } }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class ServiceResultElement : IResultElement
{
    public string HerID { get; set; }
    public string Name { get; set; }
    public string Parent_OrganizationName { get; set; }
    public string CountyName { get; set; }

    /// <summary>
    /// Constant "Service"; having no setter, it is not serialized.
    /// </summary>
    public string Type { get { return "Service"; } }
}

/// <summary>
/// The hits of one search, by kind; a kind without hits is an empty array.
/// </summary>
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public partial class GetCommunicationPartiesOutputMsg
{
    /// <summary>
    /// Each kind has its own array: a search matching two organizations and one person gives
    /// OrganizationResult 2 elements and PersonResult 1.
    /// </summary>
    public OrganizationResultElement[] OrganizationResult { get; set; }
    public PersonResultElement[] PersonResult { get; set; }
    public ServiceResultElement[] ServiceResult { get; set; }
}

[System.ServiceModel.MessageContractAttribute()]
public partial class CreateCommunicationPartyRequest
{
    /// <summary>
    /// The party to create is the single body member; the response returns a HerID string.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public OrganizationResultElement CommunicationParty;
}

[System.ServiceModel.MessageContractAttribute()]
public partial class CreateCommunicationPartyResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public string HerID;
}

[System.ServiceModel.MessageContractAttribute()]
public partial class UpdateCommunicationPartyRequest
{
    /// <summary>
    /// Update sends the same element type as create, and its response reports only a bool.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public OrganizationResultElement CommunicationParty;
}

[System.ServiceModel.MessageContractAttribute()]
public partial class UpdateCommunicationPartyResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public bool Updated;
}

[System.ServiceModel.MessageContractAttribute()]
public partial class GetAdressInformationRequest
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public string HerID;
}

[System.ServiceModel.MessageContractAttribute()]
public partial class GetAdressInformationResponse
{
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public AddressInformationResult AddressInformation;
}

[System.ServiceModel.MessageContractAttribute()]
public partial class GetCommunicationPartiesRequest
{
    /// <summary>
    /// Order 0, 1 and 2 fix the body element sequence SearchString, ExactSearch, SearchOnlyActive,
    /// the same order as the arguments of GetCommunicationPartiesWrapper.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public string SearchString;

    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=1)]
    public bool ExactSearch;

    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=2)]
    public bool SearchOnlyActive;
}

[System.ServiceModel.MessageContractAttribute()]
public partial class GetCommunicationPartiesResponse
{
    /// <summary>
    /// The hits arrive as one body member, and GetCommunicationPartiesWrapper returns only this
    /// member.
    /// </summary>
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/IRRESHCommunicationParty", Order=0)]
    public GetCommunicationPartiesOutputMsg CommunicationParties;
}
