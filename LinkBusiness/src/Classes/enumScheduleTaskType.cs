/*
 * Names the kinds of scheduled tasks sent through the data contract. The later names are aliases
 * that share earlier values, so parsing either name gives the same number.
 */
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public enum enumScheduleTaskType 
    {
        [EnumMember]
        NotSpecified,
        [EnumMember]
        Postbox,
        [EnumMember]
        Integration,
        [EnumMember]
        MessageProcess,
        [EnumMember]
        EbXmlReliableMessaging,
        [EnumMember]
        SMSLink,
        [EnumMember]
        FenreRelMessaging,
        [EnumMember]
        AddReg,
        [EnumMember]
        Cleanup,
        [EnumMember]
        NotifyByMail,
        [EnumMember]
        NotifyBySms,
        [EnumMember]
        CertificatesSwitch,
        [EnumMember]
        PartnerUpdate,
        // Names the server uses for the members above. They carry no EnumMember, so the contract
        // sends the names above.
        NotifyByEmail = NotifyByMail,
        /// <summary>
        /// Each alias equals one member, so comparisons and switch cases cannot tell the two names
        /// apart.
        /// </summary>
        EbXmlResendMessages = EbXmlReliableMessaging,
        SmsLinkReceipts = SMSLink,
        AddressRegistryForCompaniesWantingToUse = AddReg,
        SwitchCertificate = CertificatesSwitch,
        UpdatePartners = PartnerUpdate,
    }
}
