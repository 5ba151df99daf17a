/*
 * Abstract ebXML envelope with EnvelopeType fixed to ebXML; each subclass states its direction.
 * The data members hold the ebXML header values, flags and raw bytes. Populate is the shared copy
 * step that both direction-specific implicit conversions call before adding their own fields.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULenvelopeEbXml", Namespace = LinkConstants.LinkProtocolNamespace)]
    [KnownType(typeof(ULenvelopeDataEbXmlOutgoing))]
    [KnownType(typeof(ULenvelopeDataEbXmlIncoming))]
    [Serializable]
    public abstract class ULenvelopeEbXml : ULEnvelope
    {
        /// <summary>
        /// Not a DataMember; each subclass returns a constant, so the direction follows from the
        /// concrete type that was serialized.
        /// </summary>
        public abstract enumEbXmlDirection EbXmlDirection { get; }
        public override enumEnvelopeType EnvelopeType { get { return enumEnvelopeType.ebXML; } }

        [DataMember]
        public string CpaId { get; set; }

        [DataMember]
        public string Service { get; set; }

        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public string EbXmlMessageId { get; set; }

        [DataMember]
        public string EbXmlConversationId { get; set; }

        [DataMember]
        public byte[] Raw { get; set; }

        [DataMember]
        public string ServiceType { get; set; }

        [DataMember]
        public string RefToEbXmlMessageId { get; set; }

        [DataMember]
        public bool EnableDuplicateElimination { get; set; }

        [DataMember]
        public bool RequestAcknowledgement { get; set; }

        [DataMember]
        public bool RequestSignedAcknowledgement { get; set; }

        [DataMember]
        public bool HasPayload { get; set; }

        [DataMember]
        public bool HasAcknowledgment { get; set; }

        [DataMember]
        public bool IsError { get; set; }

        [DataMember]
        public bool IsSOAPFault { get; set; }

        [DataMember]
        public bool IsSigned { get; set; }

        /// <summary>
        /// Copies all sixteen data members declared here from e; EnvelopeId from ULEnvelope and the
        /// subclass fields are left to the caller. A new data member here needs a line in this
        /// method, or converted envelopes keep its default. e must not be null, because the first
        /// line dereferences it.
        /// </summary>
        protected static void Populate(EbXmlEnvelope e, ULenvelopeEbXml o)
        {
            o.CpaId = e.CpaId;
            o.Service = e.Service;
            o.Action = e.Action;
            o.EbXmlMessageId = e.EbXmlMessageId;
            o.EbXmlConversationId = e.EbXmlConversationId;
            o.Raw = e.Raw;
            o.ServiceType = e.ServiceType;
            o.RefToEbXmlMessageId = e.RefToEbXmlMessageId;
            o.EnableDuplicateElimination = e.EnableDuplicateElimination;
            o.RequestAcknowledgement = e.RequestAcknowledgement;
            o.RequestSignedAcknowledgement = e.RequestSignedAcknowledgement;
            o.HasPayload = e.HasPayload;
            o.HasAcknowledgment = e.HasAcknowledgment;
            o.IsError = e.IsError;
            o.IsSOAPFault = e.IsSOAPFault;
            o.IsSigned = e.IsSigned;

        }
    }
}
