using System.Runtime.Serialization;

namespace Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities
{
    /// <summary>
    /// The kinds of communication party the register holds.
    /// </summary>
    [DataContract(Namespace = CommunicationPartyService.Namespace)]
    public enum CommunicationPartyType
    {
        [EnumMember]
        Organization,
        [EnumMember]
        Person,
        [EnumMember]
        Service,
    }

    /// <summary>
    /// A communication party as searches and HER-id lookups return it, with its kind and the name
    /// of the organization it belongs to.
    /// </summary>
    [DataContract(Namespace = CommunicationPartyService.Namespace)]
    public class CommunicationParty : CommunicationPartyBase
    {
        [DataMember]
        public CommunicationPartyType Type { get; set; }

        [DataMember]
        public string ParentOrganizationName { get; set; }
    }
}
