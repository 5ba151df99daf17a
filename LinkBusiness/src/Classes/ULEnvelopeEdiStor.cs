/*
 * Envelope for the EdiStor kind. EnvelopeType is fixed to enumEnvelopeType.EdiStor, and four
 * string members, all DataMembers, carry its details through serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULEnvelopeEdiStor", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULEnvelopeEdiStor : ULEnvelope
    {
        public override enumEnvelopeType EnvelopeType { get { return enumEnvelopeType.EdiStor; } }
        
        [DataMember]
        public string EdiStorId { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Filename { get; set; }

    }
}
