using System;
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd;
using System.Collections.ObjectModel;
using schemas.xmlsoap.org.soap.envelope;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// Class containing information from the EBXML envelope relevant for routing of the message.
    /// </summary>
    public abstract class EbXmlEnvelope
    {
        /// <summary>
        /// Get the Cpaid of a message.
        /// </summary>
        public string CpaId { get; set; }//MessageHeader.CPAID;

        /// <summary>
        /// Get Service of a message
        /// </summary>
        public string Service { get; set; }//MessageHeader.Service;

        /// <summary>
        /// Get Action of a message
        /// </summary>
        public string Action { get; set; }//MessageHeader.Action;

        /// <summary>
        /// Id of the EBXML message. Use this value when you receive a Receipt or Acknowledgment. 
        /// This value is used to validate that the receipt/ack is valid, and as a reference.
        /// </summary>
        public string EbXmlMessageId { get; set; }//MessageHeader.MessageData.MessageId;

        /// <summary>
        /// Id of the conversation that this mme is a part of
        /// </summary>
        public string EbXmlConversationId { get; set; }

        /// <summary>
        /// Getter for the raw EBXML xml
        /// </summary>
        public byte[] Raw { get; set; }

        /// <summary>
        /// Type of the service being requested
        /// </summary>
        public string ServiceType { get; set; }//Service.TypeUri

        /// <summary>
        /// MesasgeId this message is a receipt or ack for. Only set when recieved or attempted receipt or ack.
        /// </summary>
        public string RefToEbXmlMessageId { get; set; } //MessageHeader.MessageData.RefToMessageId

        /// <summary>
        /// Get/Set if the Message should be checked for duplicates
        /// </summary>
        public bool EnableDuplicateElimination { get; set; }//MessageHeader.DuplicateElimination 

        /// <summary>
        /// Get/Set if recipient of this message should send acknowledgment
        /// </summary>
        public bool RequestAcknowledgement { get; set; }//AckRequested

        /// <summary>
        /// Get/Set if recipient of this message should send a signed acknowledgment.
        /// If RequestAcknowledgement is false this value is meaningless
        /// </summary>
        public bool RequestSignedAcknowledgement { get; set; }//AckRequested.signed

        /// <summary>
        /// Does the message have attachments to unpack
        /// </summary>
        public bool HasPayload { get; set; } //There are Manifest

        /// <summary>
        /// Flags that drive how DeenvelopeInternal dispatches the message. A fault takes precedence
        /// over an error, and both end processing.
        /// </summary>
        public bool HasAcknowledgment { get; set; }
        public bool IsError { get; set; }
        public bool IsSOAPFault { get; set; }
        public bool IsSigned { get; set; }
    }

    /// <summary>
    /// Incoming view: the sender is the other party and the receiver is this side. Both party
    /// collections start empty, never null, unless a caller replaces them.
    /// </summary>
    public class EbXmlEnvelopeIncoming : EbXmlEnvelope
    {
        public EbXmlEnvelopeIncoming()
        {
            TheirSenderPartyIds = new ObservableCollection<EbXmlIdent>();
            OurReceiverPartyIds = new ObservableCollection<EbXmlIdent>();
        }

        public string TheirSenderRole { get; set; }
        public string OurReceiverRole { get; set; }
        /// <summary>
        /// Get parties who has sent this message
        /// </summary>
        public ObservableCollection<EbXmlIdent> TheirSenderPartyIds { get; set; }//MessageHeader.From
        /// <summary>
        /// Get parties who is expected to recieve this message
        /// </summary>
        public ObservableCollection<EbXmlIdent> OurReceiverPartyIds { get; set; }//MessageHeader.To
    }

    /// <summary>
    /// Outgoing view, with the roles reversed from the incoming envelope. Both party collections
    /// start empty.
    /// </summary>
    public class EbXmlEnvelopeOutgoing : EbXmlEnvelope
    {
        public EbXmlEnvelopeOutgoing()
        {
            OurSenderPartyIds = new ObservableCollection<EbXmlIdent>();
            TheirReceiverPartyIds = new ObservableCollection<EbXmlIdent>();
        }

        public string OurSenderRole { get; set; }
        public string TheirReceiverRole { get; set; }
        /// <summary>
        /// Get parties who has sent this message
        /// </summary>
        public ObservableCollection<EbXmlIdent> OurSenderPartyIds { get; set; }//MessageHeader.From
        /// <summary>
        /// Get parties who is expected to recieve this message
        /// </summary>
        public ObservableCollection<EbXmlIdent> TheirReceiverPartyIds { get; set; }//MessageHeader.To
    }
}
