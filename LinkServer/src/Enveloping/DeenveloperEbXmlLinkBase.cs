/*
 * Turns incoming ebXML messages into a DeenvelopedMessage. Payload messages become a
 * PayloadMessage with numbered attachments, while acknowledgments, error lists and SOAP faults
 * become ReceiptMessage entries. The overrides are hooks called by the DeenveloperEbXml base
 * class, and each writes into the shared _deenvelopedMessage field, so a subclass must create that
 * object and its receivedTransportReceipts list before base processing starts. Duplicate detection
 * looks up other database messages with the same ebXML message id, stops processing when one
 * qualifies, and can queue the transport receipt stored for the earlier copy. Outgoing messages
 * are resolved from an ebXML id through GetEbXmlMessageToPartner, which throws when none exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Lambda.Collections.Generic;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// Base class for deenveloping ebxml messages.
    /// </summary>
    public abstract class DeenveloperEbXmlLinkBase : DeenveloperEbXml
    {
        protected readonly ILog log;
        /// <summary>
        /// Shared result of one deenveloping run, filled in by the overrides below.
        /// CheckForDuplicates and the payload path dereference it, and the receipt methods append
        /// to its receivedTransportReceipts list, so both must exist before those hooks run.
        /// </summary>
        protected DeenvelopedMessage _deenvelopedMessage;
        

        #region Protected properties

        /// <summary>
        /// Called from DeenvelopeEbXmlWithPayload after Body and Attachments are set, so an
        /// implementation may read the decrypted body to decide the payload detail.
        /// </summary>
        protected abstract void SetPayloadDetail(Galbemex.Samhandling.Link.LinkServer.ServerCommon.PayloadMessage message, IEbXmlProcessDescription ebXmlProcess);

        /// <summary>
        /// Database id of the message being deenveloped: excluded from its own duplicate search,
        /// marked as duplicate, and used as the receipt target when a stored receipt is resent.
        /// </summary>
        protected int MessageId { get; set; }

        protected IBusinessServer Backend { get; set; }
        protected ULorgBase RecipientOrg { get; set; }
        protected X509Certificate2 RecipientCert { get; set; }

        #endregion

        #region Constructors and overrides

        /// <summary>
        /// The fields are assigned first, then the null check runs, so a null organisation throws
        /// before any decryption certificate lookup is attempted.
        /// </summary>
        protected DeenveloperEbXmlLinkBase(int messageId, ULorgBase recipientOrg, IBusinessServer backend, ILog log)
        {
            this.log = log;
            MessageId = messageId;
            Backend = backend;
            RecipientOrg = recipientOrg;
            if (RecipientOrg == null)
            {
                throw new Exception(string.Format("Could not get the payload attachments. Org was null in the ebXml enveloper."));
            }

            // Resolved once per instance and passed to GetPayload, which uses it when the incoming
            // payload is encrypted.
            RecipientCert = EbXmlEnvelopingHelper.GetDecryptionCertForOrg(RecipientOrg, log);
        }

        /// <summary>
        /// Reports the duplicate result through wasDuplicate and, when a duplicate is found,
        /// changes both the shared result and the database: processing is stopped, the message is
        /// marked as a duplicate, and a stored receipt may be queued for sending.
        /// </summary>
        protected override void CheckForDuplicates(string ebXmlMessageId, out bool wasDuplicate)
        {
            wasDuplicate = false;
            int duplicateOfMessageId;
            
            // duplicateOfMessageId is only meaningful when this returns true; otherwise it is 0.
            if (IsDuplicate(MessageId, ebXmlMessageId, out duplicateOfMessageId))
            {
                wasDuplicate = true;

                //Stop processing of the message
                _deenvelopedMessage.StopProcessing = true;

                //Mark hola-message as duplicate of import message, so that the messages will never be picked up from outgoing
                Backend.setMessageDuplicate(MessageId, duplicateOfMessageId);

                //The following call might result in a receipt being sent if the other partner never receives any transport receipt.
                // In that case the response will contain a transport receipt we need to send.
                ReceiptMessage dupReceipt;
                // dupReceipt comes back null when the earlier copy has no qualifying stored
                // receipt, and then nothing is queued.
                HandleDuplicate(MessageId, duplicateOfMessageId, out dupReceipt);
                if (dupReceipt != null)
                {
                    // A new list replaces any existing TransportReceiptsToSend, so afterwards it
                    // holds exactly this one receipt.
                    _deenvelopedMessage.TransportReceiptsToSend = new List<ReceiptMessage>();
                    _deenvelopedMessage.TransportReceiptsToSend.Add(dupReceipt);
                }
            }
            
        }

        /// <summary>
        /// Maps the RefToMessageId of an acknowledgment or error list to the database message it
        /// answers and returns that message's DestinationEbXmlInfo. It throws when no message
        /// matches, when the leaf cannot be loaded, when the message is deleted, or when it has no
        /// destination ebXML info.
        /// </summary>
        protected override MessageInfoEbxml GetOriginalMessageEbXmlInfo(EbXmlParser ebXmlParser)
        {
            //If this is an ErrorList, we have to check to see which message that it was sent in response to.
            string refToMessageId = GetRefToMessageIdFromAck(ebXmlParser, log);

            // Throws before any leaf lookup if no outgoing message carries this ebXML id.
            int originalMessageId = GetEbXmlMessageToPartner(Backend, refToMessageId);

            IMessageLeaf messageLeaf = Backend.getMessageLeafById(originalMessageId);
            if (messageLeaf == null)
            {
                throw new Exception(string.Format("Unable to get message leaf for message id ({0}) while looking for ebXml message id ({1}).", originalMessageId, refToMessageId));
            }
            if (messageLeaf.IsDeleted)
            {
                throw new Exception(string.Format("The original ebXml message (ebxml message id {0}, database message id {1}) has been deleted. Unable to receive this transport receipt since the outgoing ebXml message has been deleted.", refToMessageId, originalMessageId));
            }
            MessageLeafWrapper wrapper = new MessageLeafWrapper(messageLeaf);
            ULMessageInfoEbxml originalMessageInfoEbxml = wrapper.DestinationEbXmlInfo;
            if (originalMessageInfoEbxml == null)
            {
                throw new Exception(string.Format("Failed to receive acknowledgment or error list message. No DestinationEbXmlInfo available on ebxml message id ({0}) (database message id {1}).", refToMessageId, originalMessageId));
            }
            return originalMessageInfoEbxml;
        }

        protected override void DeenvelopeErrorList(EbXmlParser ebXmlParser)
        {
            // The instance overrides pass the instance state into the public static versions, so
            // callers without an instance can reuse the same logic.
            DeenvelopeErrorList(ebXmlParser, _deenvelopedMessage, Backend, log);
        }

        /// <summary>
        /// Builds a negative receipt for the outgoing message named by RefToEbXmlMessageId,
        /// attaching the parsed error list and the raw envelope, then appends it to
        /// receivedTransportReceipts.
        /// </summary>
        public static void DeenvelopeErrorList(EbXmlParser ebXmlParser, DeenvelopedMessage deenvelopedMessage, IBusinessServer backend, ILog log)
        {
            log.Info("Received an ebxml error list. Deenveloping.", null);
            // The cast requires the parser's envelope info to be a ULenvelopeDataEbXmlIncoming;
            // any other type throws InvalidCastException here.
            ULenvelopeDataEbXmlIncoming envelopeInfo = (ULenvelopeDataEbXmlIncoming)ebXmlParser.EbXmlEnvelopeInfo;
            if (string.IsNullOrEmpty(envelopeInfo.RefToEbXmlMessageId))
            {
                throw new Exception("Got ebxml error list with empty refToMessageId.");
            }
            log.Info(string.Format("The error list was sent in response to the message with ebxml message id ({0})", envelopeInfo.RefToEbXmlMessageId), null);

            enumEbXmlErrorLevel highestErrorLevel;
            List<EbXmlError> ebXmlErrorList = ebXmlParser.GetErrorList(out highestErrorLevel);
            log.Info(string.Format("Error list contains ({0}) elements", ebXmlErrorList.Count), null);
            // Only a highest level of Warning is rejected; any other level goes on to build the
            // negative receipt.
            if (highestErrorLevel == enumEbXmlErrorLevel.Warning)
            {
                throw new Exception("Tried to handle an error list with higheste severity 'Warning'. Warnings are currently not supported and should not be handled.");
            }

            // Throws if the referenced ebXML id matches no outgoing message, so no receipt is
            // added in that case.
            int originalMessageId = GetEbXmlMessageToPartner(backend, envelopeInfo.RefToEbXmlMessageId);

            ReceiptMessage receiptMessage = new ReceiptMessage();
            receiptMessage.Receipt = new ULMessageReceipt();
            receiptMessage.Receipt.MessageInfoReceipt = EbXmlEnvelopingHelper.CreateNegativeEbXmlReceiptInfo(originalMessageId, ebXmlErrorList);
            // The raw incoming envelope bytes are kept as the receipt XML.
            receiptMessage.ReceiptXml = new ByteArrayStream(envelopeInfo.Raw);
            receiptMessage.ReceiptSatellites = new List<ULMessageInfoSatellite>();
            // A SourceMessageDetail satellite whose MessageType records which kind of transport
            // response was received; the acknowledgment and SOAP fault paths use the same pattern
            // with their own type strings.
            ULMessageInfoMessageDetail receivedReceiptDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.SourceMessageDetail);
            receivedReceiptDetail.MessageType = "EBXML_ERROR_LIST";
            receiptMessage.ReceiptSatellites.Add(receivedReceiptDetail);
            deenvelopedMessage.receivedTransportReceipts.Add(receiptMessage);
        }

        protected override void DeenvelopeSOAPFault(EbXmlParser parser)
        {
            DeenvelopeSOAPFault(parser, _deenvelopedMessage, log);
        }

        /// <summary>
        /// Unlike the other response handlers, this looks up no original message and sets no
        /// Receipt, so the ReceiptMessage carries only the raw XML and a type satellite.
        /// </summary>
        public static void DeenvelopeSOAPFault(EbXmlParser parser, DeenvelopedMessage deenvelopedMessage, ILog log)
        {
            log.Info("Received a SOAP Fault. Deenveloping.", null);
            SOAPFault soapFault = parser.GetSOAPFault();
            // When no fault can be read, only a warning is logged and nothing is appended. A
            // caller that requires a payload or a receipt will then find neither.
            if (soapFault == null)
            {
                log.Warn("Unable to get the SOAP Fault message. GetSOAPFault() returned null.",null);
                return;
            }
            log.Info(soapFault.ToString(), null);

            ReceiptMessage receiptMessage = new ReceiptMessage();
            ULenvelopeDataEbXmlIncoming envelopeInfo = (ULenvelopeDataEbXmlIncoming)parser.EbXmlEnvelopeInfo;
            receiptMessage.ReceiptXml = new ByteArrayStream(envelopeInfo.Raw);
            receiptMessage.ReceiptSatellites = new List<ULMessageInfoSatellite>();
            ULMessageInfoMessageDetail receivedReceiptDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.SourceMessageDetail);
            receivedReceiptDetail.MessageType = "SOAP_FAULT";
            receiptMessage.ReceiptSatellites.Add(receivedReceiptDetail);
            deenvelopedMessage.receivedTransportReceipts.Add(receiptMessage);
        }

        protected override void DeenvelopeAcknowledgment(EbXmlParser ebXmlParser)
        {
            DeenvelopeAcknowledgment(ebXmlParser, _deenvelopedMessage, Backend, log);
        }

        /// <summary>
        /// Builds a positive receipt for the outgoing message referenced by the acknowledgment and
        /// appends it to receivedTransportReceipts. The lookup throws first if the reference is
        /// unknown.
        /// </summary>
        public static void DeenvelopeAcknowledgment(EbXmlParser ebXmlParser, DeenvelopedMessage deenvelopedMessage, IBusinessServer backend, ILog log)
        {
            log.Info("Received an ebxml acknowledgment. Deenveloping.", null);
            string refToMessageId = GetRefToMessageIdFromAck(ebXmlParser, log);
            log.Info(string.Format("The acknowledgment was sent in response to the message with ebxml message id ({0})", refToMessageId), null);

            int orginalMessageId = GetEbXmlMessageToPartner(backend, refToMessageId);

            ReceiptMessage receiptMessage = new ReceiptMessage();
            receiptMessage.Receipt = new ULMessageReceipt();
            receiptMessage.Receipt.MessageInfoReceipt = EbXmlEnvelopingHelper.CreatePositiveEbXmlReceiptInfo(orginalMessageId);

            ULenvelopeDataEbXmlIncoming envelopeInfo = (ULenvelopeDataEbXmlIncoming)ebXmlParser.EbXmlEnvelopeInfo;
            receiptMessage.ReceiptXml = new ByteArrayStream(envelopeInfo.Raw);
            receiptMessage.ReceiptSatellites = new List<ULMessageInfoSatellite>();
            ULMessageInfoMessageDetail receivedReceiptDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.SourceMessageDetail);
            receivedReceiptDetail.MessageType = "EBXML_ACKNOWLEDGMENT";
            receiptMessage.ReceiptSatellites.Add(receivedReceiptDetail);
            deenvelopedMessage.receivedTransportReceipts.Add(receiptMessage);

        }



        

        /// <summary>
        /// Extracts the body and attachments, decrypting with RecipientCert when info.IsEncrypted
        /// is set, then lets the subclass set the payload detail before storing the result.
        /// </summary>
        protected override void DeenvelopeEbXmlWithPayload(EbXmlParser ebXmlParser, MessageInfoEbxml info, IEbXmlProcessDescription ebXmlProcess)
        {
            Galbemex.Samhandling.Link.LinkServer.ServerCommon.PayloadMessage payloadMessage = new Galbemex.Samhandling.Link.LinkServer.ServerCommon.PayloadMessage();
            //Using position 0 to get the message body.
            Stream payload;
            List<Stream> attachments;
            GetPayload(ebXmlParser, info.IsEncrypted, RecipientCert, log, out payload, out attachments);
            payloadMessage.Body = payload;
            // Attachments stays unset when GetPayload returns no attachment list.
            if (attachments != null)
            {
                payloadMessage.Attachments = new List<ULMessageStoreAttachment>();
                for (int attachmentNr = 0; attachmentNr < attachments.Count; attachmentNr++)
                {
                    ULMessageStoreAttachment attachment = new ULMessageStoreAttachment();
                    attachment.Attachment = attachments[attachmentNr];
                    // Part numbers start at 1: three attachments at indexes 0, 1 and 2 get part
                    // numbers 1, 2 and 3.
                    attachment.PartNumber = attachmentNr + 1;
                    payloadMessage.Attachments.Add(attachment);
                }
            }

            SetPayloadDetail(payloadMessage, ebXmlProcess);
            _deenvelopedMessage.PayloadMessage = payloadMessage;
            // Cleared only after SetPayloadDetail succeeds, so an exception there leaves
            // StopProcessing at its earlier value.
            _deenvelopedMessage.StopProcessing = false;
        }


        #endregion

        #region Handle Duplicate functions

        



        /// <summary>
        /// Looks for a stored transport-level negative acknowledgment on the earlier copy that has
        /// its own receipt message id. If one exists, that receipt message is loaded and rebuilt as
        /// a receipt for this message: its OutEnvelopeInfo stream becomes the receipt body, its Out
        /// stage supplies the XML, and its destination envelope and message type are copied into
        /// new satellites.
        /// </summary>
        private void HandleDuplicate(int thisMessageId, int duplicateOfMessageId, out ReceiptMessage dupReceipt)
        {
            log.Info("Will check if a transport receipt was sent for the message this message is a duplicate of.", null);
            IMessageLeaf originalMessageLeaf = Backend.getMessageLeafById(duplicateOfMessageId);
            List<ULMessageInfoReceipt> originalReceipts = originalMessageLeaf.SatMessageInfoReceipts;
            ULMessageInfoReceipt transportReceipt = null;
            foreach (ULMessageInfoReceipt receipt in originalReceipts)
            {
                // All three conditions must hold. The loop stops at the first match in the list
                // order, and receipts with a null ReceiptMessageId are skipped, so the cast
                // further down always sees a value.
                if (receipt.ReceiptContext == enumMessageReceiptContext.TransportLevelReceipt &&
                    receipt.ReceiptType == enumMessageReceiptType.AckNegative &&
                    receipt.ReceiptMessageId != null)
                {
                    transportReceipt = receipt;
                    break;
                }
            }
            if (transportReceipt == null)
            {
                log.Info("No transport receipt was found. Assuming that no receipt should be sent.", null);
                dupReceipt = null;
                return;
            }

            log.Info(string.Format("A transport receipt with status ({0}) was found. Will resend it.", transportReceipt.ReceiptStatus), null);
            IMessageLeaf receiptLeaf = Backend.getMessageLeafById((int)transportReceipt.ReceiptMessageId);
            if (receiptLeaf == null)
            {
                throw new Exception(string.Format("Failed to get receipt of duplicate message. Looking for receipt message with database id ({0}).", (int)transportReceipt.ReceiptMessageId));
            }
            // Each of the next checks throws instead of returning null, so a duplicate whose
            // stored receipt cannot be fully loaded aborts the deenveloping.
            ULMessagePartsCollection parts = receiptLeaf.GetMessageParts(enumMessageStage.OutEnvelopeInfo);
            if (parts == null)
            {
                throw new Exception(string.Format("Failed to get receipt of duplicate message from stage (OutEnvelopeInfo), message id ({0}).", (int)transportReceipt.ReceiptMessageId));
            }
            Stream messageStream = parts.Message;
            if (messageStream == null)
            {
                throw new Exception(string.Format("The stream of the receipt for a duplicate message was null. Receipt message id ({0}).", (int)transportReceipt.ReceiptMessageId));
            }

            MessageLeafWrapper wrapper = new MessageLeafWrapper(receiptLeaf);
            List<ULMessageInfoSatellite> receiptSatellites = new List<ULMessageInfoSatellite>();

            // Only the envelope and the message type are copied, into new satellites of the
            // destination types; other satellite data on the receipt message is not carried over.
            if (wrapper.DestinationEnvelopeEbXml != null)
            {
            

                ULMessageInfoEnvelopeEbxml envelopeEbxml = new ULMessageInfoEnvelopeEbxml(enumMessageInfoSatelliteType.DestinationEnvelopeEbxml);
                envelopeEbxml.EnvelopeEbxml = wrapper.DestinationEnvelopeEbXml.EnvelopeEbxml;
                receiptSatellites.Add(envelopeEbxml);
            }

            if (wrapper.DestinationMessageDetail != null)
            {
                ULMessageInfoMessageDetail messageDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.DestinationMessageDetail);
                messageDetail.MessageType = wrapper.DestinationMessageDetail.MessageType;
                receiptSatellites.Add(messageDetail);
            }

            dupReceipt = new ReceiptMessage();
            dupReceipt.Receipt = new ULMessageReceipt();
            dupReceipt.Receipt.Receipt = messageStream;
            dupReceipt.Receipt.MessageInfoReceipt = transportReceipt;
            // Clearing ReceiptMessageId and pointing ReceiptForMessageId at this message ties the
            // resent receipt to the duplicate rather than to the earlier copy.
            dupReceipt.Receipt.MessageInfoReceipt.ReceiptMessageId = null;
            dupReceipt.Receipt.MessageInfoReceipt.ReceiptForMessageId = thisMessageId;
            dupReceipt.ReceiptSatellites = receiptSatellites;
           

            // The XML comes from the Out stage, unlike the receipt body, which comes from
            // OutEnvelopeInfo.
            ULMessagePartsCollection xmlParts = receiptLeaf.GetMessageParts(enumMessageStage.Out);
            if (xmlParts == null)
            {
                throw new Exception("Unable to get the xml of the original receipt. Aborting.");
            }

            dupReceipt.ReceiptXml = ByteArrayStream.ReadFromStream(xmlParts.Message);

        
            return;
        }

        private bool IsDuplicate(int thisMessageId, string thisEbXmlMessageId, out int duplicateOfMessageId)
        {
            log.Info(string.Format("Checking to see if ebxml message id ({0}) is a duplicate.", thisEbXmlMessageId), null);
            // The Set drops repeated ids, and this message's own id is removed. For example, if
            // the backend returns 12, 40 and 40 for message 40, only 12 is checked.
            Set<int> messageIds = new Set<int>(Backend.getMessagesByEbxmlMessageId(thisEbXmlMessageId));
            messageIds.Remove(thisMessageId);
            foreach (int messageId in messageIds)
            {
                IMessageLeaf otherMessage = Backend.getMessageLeafById(messageId);
                // Messages not received from a partner, such as outgoing ones with the same ebXML
                // id, are never treated as originals.
                if (otherMessage.IsFromPartner)
                {
                    //Check to see that this message is not a duplicate of another message and that it is not deleted from the database.
                    if (otherMessage.IsDuplicateOfMessageId == null && otherMessage.IsDeleted == false)
                    {
                        // The first qualifying id in the set's enumeration order wins.
                        duplicateOfMessageId = messageId;
                        log.Info(string.Format("Message is a duplicate of message id ({0}) and will be discarded.", duplicateOfMessageId), null);
                        return true;
                    }
                }
            }
            log.Info("Message is not a duplicate.", null);
            // 0 is a placeholder and carries no meaning when the method returns false.
            duplicateOfMessageId = 0;
            return false;
        }

        #endregion

       
        /// <summary>
        /// Converts the nullable backend result to an id and throws when it is null, so callers
        /// either get a valid database id or an exception.
        /// </summary>
        public static int GetEbXmlMessageToPartner(IBusinessServer backend, string ebXmlMessageId)
        {
            int? lastMessageOutId = backend.getLastMessageIdFromIntegrationByEbxmlMessageId(ebXmlMessageId);
            if (lastMessageOutId == null)
            {
                throw new Exception(string.Format("No message from an integration with ebxml message id ({0}) exists in the database.", ebXmlMessageId));
            }
            return (int)lastMessageOutId;
        }
    }
}
