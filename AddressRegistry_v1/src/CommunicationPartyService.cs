[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://IRRESH/CommunicationPartyService", ConfigurationName="CommunicationPartyServiceInterface")]
public interface CommunicationPartyServiceInterface
{
    [System.ServiceModel.OperationContractAttribute(Action="http://IRRESH/CommunicationPartyService:createCommunicationPartyIn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    CreateCommunicationPartyResponse CreateCommunicationParty(CreateCommunicationPartyRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://IRRESH/CommunicationPartyService:updateCommunicationPartyIn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    UpdateCommunicationPartyResponse UpdateCommunicationParty(UpdateCommunicationPartyRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://IRRESH/CommunicationPartyService:getAdressInformationIn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetAdressInformationResponse GetAdressInformation(GetAdressInformationRequest request);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://IRRESH/CommunicationPartyService:getCommunicationPartiesIn", ReplyAction="*")]
    [System.ServiceModel.XmlSerializerFormatAttribute()]
    GetCommunicationPartiesResponse GetCommunicationParties(GetCommunicationPartiesRequest request);
}


[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public enum ElectronicAddressCodeTypeCode {
    
    E_BRV,
    
    E_DIV,
    
    E_DS,
    
    E_EDI,
    
    E_EPO,
    
    E_FAX,
    
    E_TLF,
    
    E_URL,
    
    E_MLD,

    // The names the Link business layer uses for the same codes; LDAP has no code of its own.
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    MHIS = E_EDI,
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    Digipost = E_DS,
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    Email = E_EPO,
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    Phone = E_TLF,
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    Cellphone = E_TLF,
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    Fax = E_FAX,
    LDAP = E_MLD + 1,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public enum ElectronicAddressCodeTypeCodeDescription {
    
    [System.Xml.Serialization.XmlEnumAttribute("E_BRV - Brev eller utskrift paa annet fysisk medium")]
    E_BRVBrevellerutskriftpaaannetfysiskmedium,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_DIV - Annet")]
    E_DIVAnnet,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_DS - Digitalt sertifikat")]
    E_DSDigitaltsertifikat,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_EDI - EDI (Standard elektronisk melding)")]
    E_EDIEDIStandardelektroniskmelding,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_EPO - EPost-adresse")]
    E_EPOEPostadresse,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_FAX - Fax")]
    E_FAXFax,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_TLF - Telefon")]
    E_TLFTelefon,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_URL - Hjemmeside")]
    E_URLHjemmeside,
    
    [System.Xml.Serialization.XmlEnumAttribute("E_MLD - Meldingsinformasjon")]
    E_MLDMeldingsinformasjon,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public enum GeographicAddressCodeTypeCode {
    
    H,
    
    HP,
    
    HV,
    
    INV,
    
    PST,
    
    RES,
    
    TMP,

    // The names the Link business layer uses for the same codes.
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    STList = RES,
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    PostalAddress = PST,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.30")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/IRRESHCommunicationParty")]
public enum GeographicAddressCodeTypeCodeDescription {
    
    [System.Xml.Serialization.XmlEnumAttribute("H - 1 - Bostedsadresse ")]
    H1Bostedsadresse,
    
    [System.Xml.Serialization.XmlEnumAttribute("HP - 2 - Folkeregisteradresse")]
    HP2Folkeregisteradresse,
    
    [System.Xml.Serialization.XmlEnumAttribute("HV - 3 - Ferieadresse")]
    HV3Ferieadresse,
    
    [System.Xml.Serialization.XmlEnumAttribute("INV - 4 - Faktureringsadresse")]
    INV4Faktureringsadresse,
    
    [System.Xml.Serialization.XmlEnumAttribute("PST - 5 - Postadresse")]
    PST5Postadresse,
    
    [System.Xml.Serialization.XmlEnumAttribute("RES - 6 - Besoeksadresse")]
    RES6Besoeksadresse,

    [System.Xml.Serialization.XmlEnumAttribute("TMP - 7 - Midlertidig adresse")]
    TMP7Midlertidigadresse,
}
