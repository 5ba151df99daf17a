/*
 * Collects metadata satellites for an incoming message and picks the next processing stage, along
 * two overridden handlers. For messages from an integration, it settles the message type with a
 * fixed precedence: the source detail, then adapter metadata, then the attachment handler, then
 * the payload. It also records the attachment status, hands AppRec payloads to the receipt helper,
 * and may rewrite FenreRel content with the integration's MAUSERID ident. For messages from a
 * postbox, it parses an ebXml envelope, from the FTP filename route or a MIME body, and stores
 * sender and receiver names on the message. Both handlers end by passing the gathered satellites
 * and the chosen stage to FinishedProcessing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Tools.AttachmentHandler;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    /// <summary>
    /// Processing step built on InProcessPartBase; Message, SourceAdapterInfo, SourceMessageDetail,
    /// Backend, LoadedConfiguration and log used below all come from that base.
    /// </summary>
    public class ProcessGetIncomingEnvelope : InProcessPartBase
    {
        /// <summary>
        /// Hands the base the stage value MessageRoutingCategoryCheck together with the message,
        /// backend and log wrapper.
        /// </summary>
        public ProcessGetIncomingEnvelope(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.MessageRoutingCategoryCheck, messageLeaf, backend, log)
        {
        }

        protected override void HandleMessageFromIntegration()
        {
            // Satellites are appended in the order they are found and handed over once at the end,
            // so any exception thrown before that point means none of them reach
            // FinishedProcessing.
            List<ULMessageInfoSatellite> satellites = new List<ULMessageInfoSatellite>();

            // The Message stream of these parts is read in turn by the attachment handler, payload
            // detection and, for FenreRel, the FenreRel handler.
            ULMessagePartsCollection messageParts = GetLatestMessageParts();
            if (messageParts == null)
                throw new Exception(string.Format("No messagepart was available on the message. Message id ({0}).", Message.MessageId));

            ULintegration integration = LoadedConfiguration.GetIntegration(SourceAdapterInfo.InputEndpointId);
            if (integration == null)
                throw new Exception(string.Format("Unable to find the integration the message came from in the loaded configuration. Looking for integration id ({0}).", SourceAdapterInfo.InputEndpointId));

            // Precedence example: with an empty source detail type, adapter metadata "X",
            // attachment type "Y" and payload type "Z", the result stays "X", because the later
            // steps only fill an empty value.
            string messageType = null;
            if (SourceMessageDetail != null && !string.IsNullOrEmpty(SourceMessageDetail.MessageType))
                messageType = SourceMessageDetail.MessageType; // This could have been fetched from an envelope prior to arriving at the server (EDOC)!
            else if (SourceAdapterInfo.MessageInfoAdapterMetadata != null && !string.IsNullOrEmpty(SourceAdapterInfo.MessageInfoAdapterMetadata.MessageType))
                messageType = SourceAdapterInfo.MessageInfoAdapterMetadata.MessageType; // Set by the input adapter, e.g. its message type override.
            // Stays AllowedMessageType unless the attachment status turns out to be
            // HoldDoChecksum.
            enumProcessStage nextStage = enumProcessStage.AllowedMessageType;

            // First deal with attachment processing.
            if (integration.EnableAttachments && integration.AttachmentSettingsList != null && integration.AttachmentSettingsList.Count > 0)
            {
                log.Log.Info("Handler has enabled attachment detection. Will try to detect if the message should have attachment processing enabled.");
                string attachmentMessageType;
                ObservableCollection<AttachmentSetting> attachmentSettings = integration.AttachmentSettingsList;
                // Besides the status, the handler may report a message type through the out
                // parameter, used only if nothing earlier set one.
                MessageAttachmentInfo messageAttachmentInfo = AttachmentHandlerBase.GetMessageAttachmentStatus(attachmentSettings, messageParts.Message, Message, log.Log, out attachmentMessageType);
                switch (messageAttachmentInfo.Status)
                {
                    // Unknown and Ignore add no satellite and leave the next stage unchanged.
                    case enumMessageAttachmentStatus.Unknown:
                        log.Log.Info("Messages was NOT recognized by any attachment handlers. Message will be threated as though attachment handling was disabled.");
                        break;
                    case enumMessageAttachmentStatus.Ignore:
                        log.Log.Info(string.Format("Message was recognized by attachment handler ({0}) but does not need to use attachment processing.", messageAttachmentInfo.Setting.Type));
                        break;
                    // Hold falls through to HoldDoChecksum, so both store an attachment info
                    // satellite; only the checksum variant also redirects the stage.
                    case enumMessageAttachmentStatus.Hold:
                    // May need to conduct checksum on incoming supplements if they arrive before the invoice! (PEPPOL does this, EDOC does not...)
                    case enumMessageAttachmentStatus.HoldDoChecksum:
                        log.Log.Info(string.Format("Message was detected to have attachment status ({0}) and will be using the attachment handler ({1}).", messageAttachmentInfo.Status, messageAttachmentInfo.Setting.Type));
                        ULMessageInfoAttachment messageInfoAttachment = new ULMessageInfoAttachment(enumMessageInfoSatelliteType.AttachmentInfo);
                        messageInfoAttachment.Info = messageAttachmentInfo;
                        satellites.Add(messageInfoAttachment);

                        if (messageAttachmentInfo.Status == enumMessageAttachmentStatus.HoldDoChecksum)
                            nextStage = enumProcessStage.MessageChecksumCheck;

                        break;
                    // Any status value not handled above aborts processing instead of silently
                    // passing the message on.
                    default:
                        throw new ArgumentOutOfRangeException(string.Format("Unknown attachment status ({0}).", messageAttachmentInfo.Status));
                }

                // An attachment-detected type never overrides one already taken from the source
                // detail or adapter metadata; it is only logged.
                if (!string.IsNullOrEmpty(attachmentMessageType))
                {
                    if (string.IsNullOrEmpty(messageType))
                    {
                        log.Log.Info(string.Format("Attachment handler detected the message type ({0}).", attachmentMessageType));
                        messageType = attachmentMessageType;
                    }
                    else
                        log.Log.Info(string.Format("Message type is already known to be ({0}). Ignoring message type ({1}) detected in the attachment handler.", messageType, attachmentMessageType));
                }
            }

            // For various reasons the pay load may contain an AppRec message.
            // Either as an envelope content or detected AppRec from an EDOC message.
            // If so we want to know the status received on this message.
            string messagePayloadId = null;
            // Returns null when the payload yields no detail, in which case neither a payload type
            // nor a payload id is gathered here.
            ULMessageInfoMessageDetail messageDetail = MessageHelper.DetectMessageDetailFromPayload(messageParts.Message, log.Log); 
            if (messageDetail != null)
            {
                string messageTypeFromPayload = messageDetail.MessageType;
                // The payload type is the lowest-precedence source and fills messageType only when
                // all earlier sources left it empty.
                if (messageTypeFromPayload != null)
                {
                    if (string.IsNullOrEmpty(messageType))
                    {
                        log.Log.Info(string.Format("Detected the message type to be ({0}).", messageTypeFromPayload));
                        messageType = messageTypeFromPayload;
                    }
                    else
                        log.Log.Info(string.Format("The message type was allready known to be ({0}). Ignoring detected payload message type ({1}).", messageType, messageTypeFromPayload));
                }

                // The payload id is kept independently of the type, so a detail satellite can be
                // written even when no type is known.
                if (!string.IsNullOrEmpty(messageDetail.PayloadMessageId))
                {
                    log.Log.Info(string.Format("Detected payload message id ({0}).", messageDetail.PayloadMessageId));
                    messagePayloadId = messageDetail.PayloadMessageId;
                }

                // ToUpper makes the match case-insensitive, so "AppRec" or "apprec" both qualify.
                // The helper receives the satellites list and the input endpoint id with the
                // Postbox endpoint type.
                if (messageTypeFromPayload != null && messageTypeFromPayload.ToUpper() == "APPREC")
                {
                    ReceiptMessage tempReceipt = AppRecHelper.HandleAppRec(Backend, messageParts.Message, enumEndpointType.Postbox, SourceAdapterInfo.InputEndpointId, satellites, log.Log);
                    // Only a non-null receipt is registered; a null result leaves the message
                    // processed without a receipt.
                    if (tempReceipt != null)
                    {
                        RegisterReceivedReceipt(tempReceipt);
                    }
                }
            }

            // Example: no type but payload id "abc" still yields a detail satellite with a null
            // MessageType; with neither value, no detail satellite is added.
            if (!string.IsNullOrEmpty(messageType) || !string.IsNullOrEmpty(messagePayloadId))
            {
                ULMessageInfoMessageDetail messageInfoMessageDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.MessageDetail);
                messageInfoMessageDetail.MessageType = messageType;
                messageInfoMessageDetail.PayloadMessageId = messagePayloadId;
                satellites.Add(messageInfoMessageDetail);
            }

            // If the message is a FenreRel message, insert the MAUSERID of the integration into the message (if one is registered)
            if (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.FenrerelHandler.IsFenrerelMessageType(messageType))
            {
                log.Log.Info("Message is a FenreRel message. Will check if we have a MAUSERID on this integration to insert into the message");
                // Takes the first ident whose TypeId, trimmed and compared ignoring case, equals
                // MAUSERID; " mauserid " matches, and later matches are ignored.
                ULident maUser = null;
                if (integration.IntegrationIdents != null)
                {
                    foreach (var ident in integration.IntegrationIdents)
                    {
                        if (ident != null && ident.TypeId != null && string.Compare(ident.TypeId.Trim(), "MAUSERID", true) == 0)
                        {
                            maUser = ident;
                            break;
                        }
                    }
                }
                if (maUser != null)
                {
                    log.Log.Info(string.Format("Found MAUSERID ({0}) on integration ({1}). Will insert this id into the FenreRel message.", maUser.Ident, integration.Name));
                    // Built over the current message stream; the convenience class below decides
                    // which rewrite applies.
                    var fenrerelHandler = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.FenrerelHandler(messageParts.Message, true);
                    var fenrerelMessage = fenrerelHandler.GetConvenienceClass();

                    MemoryStream newMessageData = null;

                    // Booking messages always get their MaUserId overwritten with the
                    // integration's ident, whatever it held before.
                    if (fenrerelMessage is Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.FenrerelBookingMessage)
                    {
                        var bookingMessage = (Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.FenrerelBookingMessage)fenrerelMessage;

                        bookingMessage.MaUserId = maUser.Ident;

                        newMessageData = bookingMessage.SerializeMessage(true);
                    }
                    else
                    {
                        // The other sender fields are read out so that SetSender can write them
                        // back unchanged and replace only the id.
                        string senderId, senderDepartment, senderContract, senderContact, senderContactHandle, senderTpId;
                        fenrerelHandler.GetSender(out senderId, out senderDepartment, out senderContract, out senderContact, out senderContactHandle, out senderTpId);
                        // Other FenreRel messages get the id only as sender, and only when the
                        // sender is missing or "0". Any other sender is kept, and nothing new is
                        // written.
                        if (string.IsNullOrEmpty(senderId) || senderId == "0")
                        {
                            fenrerelHandler.SetSender(maUser.Ident, senderDepartment, senderContract, senderContact, senderContactHandle, senderTpId);
                            newMessageData = fenrerelHandler.SerializeMessage(true);
                        }
                    }
                    // Stays null when a non-booking message already had a real sender, e.g.
                    // "1234", so no new contents are stored in that case.
                    if (newMessageData != null)
                    {
                        // Insert the updated message as new contents of the message
                        var messagePartsCollection = new ULMessagePartsCollection();
                        // The rewritten body is stored as MessageInput contents under the same
                        // message id rather than replacing the stream in memory.
                        messagePartsCollection.MessageStage = enumMessageStage.MessageInput;
                        messagePartsCollection.Message = newMessageData;
                        Backend.addMessageContents(Message.MessageId, messagePartsCollection);
                    }
                }
                else
                    log.Log.Info(string.Format("Found no MAUSERID on integration ({0}). No id will be inserted into the FenreRel message.", integration.Name));
            }

            // Passes the collected satellites, null for the second argument, and the stage chosen
            // above.
            FinishedProcessing(satellites, null, nextStage);
        }

        protected override void HandleMessageFromPostbox()
        {
            // The postbox path needs parts with a non-empty body; the Length check requires a
            // stream that supports it.
            ULMessagePartsCollection messageParts = GetLatestMessageParts();
            if (messageParts == null)
                throw new Exception(string.Format("No messagepart was available on the message. Message id ({0}).", Message.MessageId));

            Stream body = messageParts.Message;
            if (body == null || body.Length == 0)
                throw new Exception(string.Format("Message body was empty. Message Id ({0}).", Message.MessageId));

            List<ULMessageInfoSatellite> satellites = new List<ULMessageInfoSatellite>();

            // At the time of writing we don't know of any messages that arrive at Link well formed. They all need routing info. So we do not look for that here.

            // Get any envelope info
            GetEnvelopeInfo(body, satellites);

            // Postbox messages always continue to AllowedMessageType; no attachment or checksum
            // routing happens on this path.
            enumProcessStage nextStage = enumProcessStage.AllowedMessageType;
            FinishedProcessing(satellites, null, nextStage);
        }

        /// <summary>
        /// Picks the envelope parser by the source protocol and, when an ebXml envelope results,
        /// logs its fields and records it as a satellite.
        /// </summary>
        private void GetEnvelopeInfo(Stream message, ICollection<ULMessageInfoSatellite> satellites)
        {
            ULenvelopeDataEbXmlIncoming envelope;
            // Only an FTP adapter takes the EDI-STOR route; missing adapter info or any other
            // protocol falls back to the MIME route.
            if (
                SourceAdapterInfo != null && 
                SourceAdapterInfo.Adapter != null && 
                SourceAdapterInfo.Adapter.ProtocolType == enumProtocolType.Ftp
            )
                envelope = GetEnvelopeInfoEDIStor(message, satellites);
            else
            {
                envelope = GetEnvelopeInfoMime(message, satellites);
            }

            // A null envelope from either route adds no ebXml satellite, although the route itself
            // may already have added its own MIME or EDI-STOR satellite.
            if (envelope != null)
            {
                // Logging!
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Parsed the ebXml envelope and retrieved some information:");
                sb.AppendLine(string.Format("   EbXml Message Id ({0}).", envelope.EbXmlMessageId));
                sb.AppendLine(string.Format("   CPA Id ({0}).", envelope.CpaId));
                sb.AppendLine(string.Format("   Service ({0}).", envelope.Service));
                sb.AppendLine(string.Format("   Service type ({0}).", envelope.ServiceType));
                sb.AppendLine(string.Format("   Action ({0}).", envelope.Action));
                sb.AppendLine(string.Format("   Conversation Id ({0}).", envelope.EbXmlConversationId));
                sb.AppendLine(string.Format("   Enable duplicate elimination ({0}).", envelope.EnableDuplicateElimination));
                sb.AppendLine(string.Format("   Request acknowledgment ({0}).", envelope.RequestAcknowledgement));
                sb.AppendLine(string.Format("   Request signed acknowledgment ({0}).", envelope.RequestSignedAcknowledgement));
                sb.AppendLine();
                sb.AppendLine(string.Format("   IsSigned ({0}).", envelope.IsSigned));
                sb.AppendLine(string.Format("   HasPayload ({0}).", envelope.HasPayload));
                sb.AppendLine(string.Format("   HasAcknowledgment ({0}).", envelope.HasAcknowledgment));
                sb.AppendLine(string.Format("   IsError ({0}).", envelope.IsError));
                sb.AppendLine(string.Format("   IsSOAPFault ({0}).", envelope.IsSOAPFault));
                sb.AppendLine();
                sb.AppendLine(string.Format("   Their sender role ({0}).", envelope.TheirSenderRole));
                sb.AppendLine(string.Format("   Their sender party ids:"));
                // Each sender party id is written with its ident and type, one line per id.
                foreach (var ident in envelope.TheirSenderPartyIds)
                {
                    sb.AppendLine(string.Format("      Id ({0}), Type ({1}).", ident.Ident, ident.TypeId));
                }
                sb.AppendLine();
                sb.AppendLine(string.Format("   Our receiver role ({0}).", envelope.OurReceiverRole));
                sb.AppendLine(string.Format("   Our receiver party ids:"));
                // Receiver party ids are listed the same way as the sender ids above.
                foreach (var ident in envelope.OurReceiverPartyIds)
                {
                    sb.AppendLine(string.Format("      Id ({0}), Type ({1}).", ident.Ident, ident.TypeId));
                }
                log.Log.Info(sb.ToString());

                // Add as satellite
                var satellite = new ULMessageInfoEnvelopeEbxml(enumMessageInfoSatelliteType.EnvelopeEbxml);
                // The whole parsed envelope object is stored on the satellite for later stages.
                satellite.EnvelopeEbxml = envelope;
                satellites.Add(satellite);
            }
        }

        private ULenvelopeDataEbXmlIncoming GetEnvelopeInfoMime(Stream message, ICollection<ULMessageInfoSatellite> satellites)
        {
            log.Log.Info("Will try to get Mime envelope info.");

            // Non-MIME input is tolerated here unless the message arrived through POP3.
            bool isMime = Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage.IsMime(message, log.Log);
            if (!isMime)
            {
                log.Log.Info("Message is not MIME. Unable to get any envelope info.");
                // A POP3 message must be MIME, so it throws here; any other adapter simply gets no
                // envelope.
                if (SourceAdapterInfo != null && SourceAdapterInfo.Adapter != null && SourceAdapterInfo.Adapter.ProtocolType == enumProtocolType.Pop3)
                    throw new Exception("Message came from an POP3 adapter but is not valid MIME.");
                return null;
            }

            // The MIME satellite is added inside this call, before the ebXml check, so it is
            // present even when no ebXml envelope is found.
            Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage mimeMessage = GetMimeEnvelope(message, satellites);

            // Sender name must come from the envelope, from address using the mail normally does not identify who sent the message.
            if (mimeMessage.From != null && !string.IsNullOrEmpty(mimeMessage.From.DisplayName))
            {
                string fromName = mimeMessage.From.DisplayName;
                log.Log.Info(string.Format("Setting the sender to ({0}).", fromName));

                Backend.setMessageSenderName(Message.MessageId, fromName); // Update the message with the sender
            }

            // Receiver name must come from the envelope as well!
            if (mimeMessage.Recipients != null && mimeMessage.Recipients.Count > 0)
            {
                string toName = null;
                // Example: one recipient with display name "Clinic A" gives "Clinic A"; one
                // recipient without a display name gives nothing; two or more give the fixed text.
                if (mimeMessage.Recipients.Count == 1)
                {
                    if (mimeMessage.Recipients[0] != null && !string.IsNullOrEmpty(mimeMessage.Recipients[0].DisplayName))
                        toName = mimeMessage.Recipients[0].DisplayName;
                }
                else 
                    toName = "Multiple recipients";

                // No receiver name is written when the single recipient lacks a display name.
                if (!string.IsNullOrEmpty(toName))
                {
                    log.Log.Info(string.Format("Setting the receiver to ({0}).", toName));
                    Backend.setMessageReceiverName(Message.MessageId, toName); // Update the message with the receiver
                }
            }

            // The part containing the ebXml information must be the first part.
            if (Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.EbXmlBase.IsEbXml(mimeMessage, log.Log))
                return Enveloping.EnveloperEbXml.GetEnvelope(mimeMessage, log.Log);

            // A MIME body without an ebXml first part yields no envelope, but the MIME satellite
            // and names set above remain.
            return null; // Unable to find envelope information
        }

        /// <summary>
        /// Handles FTP input: the sender comes from the uploaded filename, and the ebXml envelope
        /// is parsed from the raw stream.
        /// </summary>
        private ULenvelopeDataEbXmlIncoming GetEnvelopeInfoEDIStor(Stream message, ICollection<ULMessageInfoSatellite> satellites)
        {
            log.Log.Info("Will try to get EDI-STOR envelope info.");

            // The FTP filename is mandatory here, so missing adapter details stop processing.
            if (SourceAdapterInfo == null || SourceAdapterInfo.Adapter == null || SourceAdapterInfo.Adapter.AdapterFtp == null)
                throw new Exception("SourceAdapterInfo.Adapter.AdapterFtp was null.");

            string to, from, reference;
            // The filename is split into to, from and reference; only from is used below, as the
            // sender name.
            Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.WexMessage.ParseIncommingFilename(SourceAdapterInfo.Adapter.AdapterFtp.Filename, out to, out from, out reference);

            // File from, ie who sent it using the FTP client
            log.Log.Info(string.Format("Setting the sender to ({0}).", from));
            Backend.setMessageSenderName(Message.MessageId, from); // Update the message with the sender

            // Add as satellite
            var satellite = new ULMessageInfoEnvelopeEdiStor(enumMessageInfoSatelliteType.EnvelopeEdiStor);
            // The EDI-STOR satellite is added with a newly constructed envelope object before the
            // ebXml parse, so it is present whatever that parse returns.
            satellite.EnvelopeEdiStor = new ULEnvelopeEdiStor();
            satellites.Add(satellite);

            // Parses the ebXml envelope directly from the message stream, without any MIME
            // wrapping.
            return Enveloping.EnveloperEbXml.GetEnvelope(message, log.Log);
        }

        /// <summary>
        /// Parses the body as MIME, copies the subject, addresses and raw headers into a MIME
        /// envelope satellite, and returns the parsed message for the caller's name and ebXml
        /// checks.
        /// </summary>
        private Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage GetMimeEnvelope(Stream body, ICollection<ULMessageInfoSatellite> satellites)
        {
            Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage mimeMessage = new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage(body, log.Log);

            ULEnvelopeMime envelope = new ULEnvelopeMime();
            envelope.Subject = mimeMessage.Subject;
            // The envelope stores addresses, while GetEnvelopeInfoMime uses display names for the
            // message's sender and receiver.
            envelope.From = mimeMessage.From != null ? mimeMessage.From.Address : null;

            if (mimeMessage.Recipients != null)
            {
                foreach (var recipient in mimeMessage.Recipients)
                {
                    envelope.Recipients.Add(recipient.Address);
                }
            }

            // RawHeader is a ByteArrayStream sized to the header, so GetBuffer returns exactly the
            // header written to it.
            envelope.Raw = mimeMessage.RawHeader.GetBuffer();

            // Parts are numbered from zero in the order the parser lists them, so three
            // attachments get 0, 1 and 2.
            int partNumber = 0;
            foreach (var mimeAttachment in mimeMessage.Attachments)
            {
                ULEnvelopeMimeAttachment envelopeAttachment = new ULEnvelopeMimeAttachment();
                envelopeAttachment.PartNumber = partNumber++;
                envelopeAttachment.ContentId = mimeAttachment.ContentId;
                envelopeAttachment.ContentType = mimeAttachment.ContentType;
                // Each part keeps its raw header bytes alongside its content id and type.
                envelopeAttachment.Raw = mimeAttachment.RawHeader.GetBuffer();

                envelope.Attachments.Add(envelopeAttachment);
            }

            // Add as satellite
            var satellite = new ULMessageInfoEnvelopeMime(enumMessageInfoSatelliteType.EnvelopeMime);
            satellite.EnvelopeMime = envelope;
            satellites.Add(satellite);

            // Returned so the caller can read names and test for ebXml on the already parsed
            // message.
            return mimeMessage;
        }
    }
}
