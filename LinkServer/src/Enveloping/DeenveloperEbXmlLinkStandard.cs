/*
 * Unpacks incoming ebXml messages that arrive either as MIME or as WEX envelopes, under a link
 * partner agreement. The constructor resolves the sender's signing certificate and builds receipt
 * overrides from the process type of the loaded agreement, falling back to LINK. Deenvelope looks
 * up the ebXml agreement by CPA id, creates the shared _deenvelopedMessage and dispatches on
 * envelope type. Each branch parses the envelope, chooses a process description, runs the
 * inherited DeenvelopeInternal and adds an ebXml info satellite. On an EbXmlException a branch has
 * the exception generate a negative receipt, stops that receipt being sent when the faulty message
 * is itself an error list, then rethrows. The two protected overrides supply the
 * sender-certificate signature check and the rule for settling the payload message type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;

using ICSharpCode.SharpZipLib.Zip;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// Deenveloper for ebXml. Supports MIME and WEX.
    /// </summary>
    public class DeenveloperEbXmlLinkStandard : DeenveloperEbXmlLinkBase, IDeenveloper
    {
        /// <summary>
        /// Holds the agreement as the ebXml satellite type; it is cast once in the constructor.
        /// </summary>
        protected ULPartnerAgreementEbxmlSatellite PartnerAgreement { get; set; }
        protected ULpartnerBase SenderPartner { get; set; }
        /// <summary>
        /// Built once per instance and handed to EbXmlException.GenerateReceipt in both catch
        /// blocks.
        /// </summary>
        protected IEnvelopeOverrides EbXmlReceiptOverrides { get;set; }

        /// <summary>
        /// Null when the partner has neither a signing certificate nor a general certificate.
        /// </summary>
        protected X509Certificate2 SenderCert { get; set; }

        public DeenveloperEbXmlLinkStandard(int messageId, ULPartnerAgreementSatellite partnerAgreement, ULpartnerBase senderPartner, ULorgBase recipientOrg, IBusinessServer backend, ILog log)
            : base(messageId, recipientOrg, backend, log)
        {
            // Throws InvalidCastException if the caller passes an agreement satellite that is not
            // the ebXml kind.
            PartnerAgreement = (ULPartnerAgreementEbxmlSatellite)partnerAgreement;
            SenderPartner = senderPartner;
            // Prefers the partner's CertificateSigning and falls back to Certificate when it is
            // null or empty. It throws if the PEM chosen cannot be turned into an X509 object.
            SenderCert = EbXmlEnvelopingHelper.GetSigningCertForPartner(senderPartner, log);

            // Default process used when the loaded configuration has no such agreement, or the
            // agreement has no CPPA.
            enumEbxmlProcess ebxmlProcessType = enumEbxmlProcess.LINK;

            // need to get process type from cpp asset
            ULPartnerAgreementEbxml loadedPartnerAgreement = (ULPartnerAgreementEbxml)LoadedConfiguration.GetPartnerAgreement(PartnerAgreement.PartnerAgreementId);
            if (loadedPartnerAgreement != null && loadedPartnerAgreement.Cppa != null)
            {
                ebxmlProcessType = loadedPartnerAgreement.Cppa.Process;
            }

            // The overrides depend only on the process type, so they are computed once here rather
            // than per message.
            EbXmlReceiptOverrides = EbXmlProcessFactory.CreateEnvelopeOverride(ebxmlProcessType);
        }

        /// <summary>
        /// Entry point for one message. The out value is assigned only when deenveloping succeeds;
        /// any exception leaves the caller without a DeenvelopedMessage.
        /// </summary>
        public void Deenvelope(EnvelopedMessage envelopedMessage, List<ULMessageInfoSatellite> satellites, out DeenvelopedMessage deenvelopedMessage)
        {
            // This lookup uses the CPA id, whereas the constructor uses the agreement id. A
            // missing agreement fails here before any message state is created, even for WEX,
            // which does not use paEbXml.
            ULPartnerAgreementEbxml paEbXml = (ULPartnerAgreementEbxml)LoadedConfiguration.GetPartnerAgreementFromCPAId(PartnerAgreement.CpaId);
            if (paEbXml == null) throw new Exception(string.Format("Unable to get ebXml partner agreement with CPA id ({0}) from the loaded configuration.", PartnerAgreement.CpaId));

            // Create a new DeenvelopedMessage.
            _deenvelopedMessage = new DeenvelopedMessage();
            _deenvelopedMessage.receivedTransportReceipts = new List<ReceiptMessage>();
            // This class never sets StopProcessing back to false.
            _deenvelopedMessage.StopProcessing = true;

            // Only MIME and WEX are supported; PlainMessage and any other value throw.
            switch (envelopedMessage.EnvelopeType)
            {
                case enumEnvelopeType.MIME:
                {
                    DeenvelopeMime(paEbXml, envelopedMessage, satellites);
                    break;
                }
                case enumEnvelopeType.WEX:
                {
                    DeenvelopeWex((WexEnvelopedMessage)envelopedMessage, satellites);
                    break;
                }
                case enumEnvelopeType.PlainMessage:
                default:
                {
                    throw new ArgumentOutOfRangeException(string.Format("Unknown enveloping type on enveloped message ({0}).", envelopedMessage.EnvelopeType));
                }
            }
            // Hands out the same object that the branch methods and DeenvelopeInternal filled
            // through the _deenvelopedMessage field.
            deenvelopedMessage = _deenvelopedMessage;
        }

        /// <summary>
        /// WEX path: the envelope is parsed without a CPPA lookup, and the payload is always
        /// treated as zip-compressed after deenveloping.
        /// </summary>
        private void DeenvelopeWex(WexEnvelopedMessage envelopedMessage, List<ULMessageInfoSatellite> satellites)
        {
            log.Info("Going to deenvelope ebXml Wex envelope.");
            // Create a WexMessage and start deenveloping.
            using (WexMessage message = new WexMessage(envelopedMessage.Filename, envelopedMessage.RecipientEmail, envelopedMessage.Message) )
            {
                // Declared outside the try so the catch can tell whether parsing got far enough to
                // inspect the envelope.
                EbXmlParser ebXmlParser = null;
                try
                {
                    ebXmlParser = EbXmlParser.Parse(message, false, log);
                    EbXmlEnvelopeIncoming receivedEbXmlEnvelope = ebXmlParser.EbXmlEnvelopeInfo;
                    _deenvelopedMessage.MessageUUID = receivedEbXmlEnvelope.EbXmlMessageId;

                    // WEX messages always use the NPR process description, whatever process the
                    // partner agreement's CPPA names.
                    IEbXmlProcessDescription processDescription = new NPRProcessDescription(receivedEbXmlEnvelope, log);

                    log.Info("This is a Wex enveloped message. Overriding to use the NPR process to deenvelope the message", null);

                    MessageInfoEbxml mi;
                    // Fills _deenvelopedMessage, including PayloadMessage, and returns the ebXml
                    // message info in mi.
                    DeenvelopeInternal(ebXmlParser, processDescription, RecipientCert, log, out mi);

                    #region Handle compressed payload

                    // Handle compressed payload
                    // if wex
                    //    payload
                    //    allways compressed
                    if (_deenvelopedMessage == null || _deenvelopedMessage.PayloadMessage == null || _deenvelopedMessage.PayloadMessage.Body == null)
                    {
                        log.Info("No payload found in Wex envelope. Nothing to decompress.");
                    }
                    else
                    {
                        Stream compressedStream = _deenvelopedMessage.PayloadMessage.Body;

                        log.Info(string.Format("Got a compressed payload of size ({0}). Will decompress using PKZip", compressedStream.Length));

                        using (ZipInputStream zip = new ZipInputStream(compressedStream))
                        {
                            // With IsStreamOwner false, disposing the ZipInputStream does not
                            // close the original payload stream.
                            zip.IsStreamOwner = false;
                            // Only the first zip entry is read; any further entries are ignored.
                            ZipEntry entry = zip.GetNextEntry();

                            // The entry's compressed size is passed as the size for the new
                            // stream; the decompressed data is then copied into it.
                            Stream outputStream = StreamHelper.GetSafeStream(entry.CompressedSize);
                            StreamHelper.CopyTo(zip, outputStream);

                            // Rewinds the stream so later readers of Body start at the first
                            // decompressed byte.
                            outputStream.Position = 0;
                            _deenvelopedMessage.PayloadMessage.Body = outputStream;
                        }
                    }
                    #endregion

                    // The satellite is added only when the whole try block succeeds; on an
                    // exception the list is left unchanged.
                    ULMessageInfoEbxml ebxmlInfo = new ULMessageInfoEbxml(mi, enumMessageInfoSatelliteType.Ebxml);
                    satellites.Add(ebxmlInfo);
                }
                catch (EbXmlException ex)
                {
                    log.Error("Caught EbXmlException while deenveloping ebXml Wex envelope. Will try to generate a negative ebXml receipt.");
                    // The negative receipt is attached to the exception so the caller can decide
                    // whether to send it.
                    ex.GenerateReceipt(MessageId, message, EbXmlReceiptOverrides, log);

                    // A message containing an error list need a few more checks before determening as a error to send a negative transport receipt for.
                    if (ebXmlParser != null && ebXmlParser.EbXmlEnvelopeInfo != null && ebXmlParser.EbXmlEnvelopeInfo.IsError)
                    {
                        log.Info("Detected an exception that would normally result in a negative transport receipt being generated. The ebxml message at fault is it self an ErrorList. Disabling sending of the negative transport receipt.");
                        // Answering an error list with another negative receipt could make two
                        // parties keep sending errors back and forth, so sending is turned off
                        // here.
                        ex.SendReceipt = false;
                    }

                    // A plain rethrow keeps the original stack trace and the receipt now carried
                    // by the exception.
                    throw;
                }
            }
        }

        /// <summary>
        /// MIME path: the process description and its directive come from the partner agreement's
        /// CPPA, or from the original message when the message is an ebXml acknowledgement.
        /// </summary>
        private void DeenvelopeMime(ULPartnerAgreementEbxml paEbXml, EnvelopedMessage envelopedMessage, List<ULMessageInfoSatellite> satellites)
        {
            log.Info("Going to deenvelope ebXml Mime envelope.");
            
            // Create a MimeMessage and start deenveloping.
            using (MimeMessage message = new MimeMessage(envelopedMessage.Message, log))
            {
                EbXmlParser ebXmlParser = null;
                try
                {
                    log.Info("Going to parse and validate the ebxml envelope.");
                    // Parses and validates the envelope; an EbXmlException thrown here leaves
                    // ebXmlParser null, so the error-list check in the catch is skipped.
                    ebXmlParser = EbXmlParser.Parse(message, false, log);
                    log.Info("Successfully parsed and validated to ebxml envelope.");

                    // Set the message uuid right away.
                    EbXmlEnvelopeIncoming receivedEbXmlEnvelope = ebXmlParser.EbXmlEnvelopeInfo;
                    _deenvelopedMessage.MessageUUID = receivedEbXmlEnvelope.EbXmlMessageId;

                    // The factory picks the process from both the agreement and the received
                    // envelope, and may already set Directive.
                    IEbXmlProcessDescription processDescription = EbXmlProcessFactory.CreateEbXmlProcessForDeenveloping(paEbXml, receivedEbXmlEnvelope, log);
                    log.Info(string.Format("Using the ({0} ebXml process) to deenvelope the message.", processDescription.ProcessName));

                    // Exact, case-sensitive match on the ebXml message service URN used for
                    // acknowledgements and errors.
                    if (receivedEbXmlEnvelope.Service == "urn:oasis:names:tc:ebxml-msg:service") //Is this by any chance an ebxml Ack Service message
                    {
                        //If yes, get the directive from the related original message
                        var originalEbXmlMessageInfo = GetOriginalMessageEbXmlInfo(ebXmlParser);
                        // For an acknowledgement the directive comes from the message it
                        // acknowledges, not from the CPPA.
                        processDescription.Directive = DeenveloperEbXml.GetDirectiveForAckService(ebXmlParser, originalEbXmlMessageInfo);
                    }
                    else if(processDescription.Directive == null)
                    {
                        //If not, get from repository
                        // Get the directive from CPPA, if not already available.
                        IEbxmlCPAHelper ebxmlCpp = ULCppa.CreateCPAHelper(paEbXml.Cppa);
                        // Looks up the directive by our party name, the envelope's service and
                        // action, and our receiver role. This happens only when the factory left
                        // Directive null.
                        processDescription.Directive = ebxmlCpp.GetDirective(paEbXml.PartyNameOrg, receivedEbXmlEnvelope.Service, receivedEbXmlEnvelope.Action, receivedEbXmlEnvelope.OurReceiverRole, false);
                    }
                    
                    MessageInfoEbxml mi;
                    DeenvelopeInternal(ebXmlParser, processDescription, RecipientCert, log, out mi);

                    ULMessageInfoEbxml ebxmlInfo = new ULMessageInfoEbxml(mi, enumMessageInfoSatelliteType.Ebxml );
                    satellites.Add(ebxmlInfo);
                }
                catch (EbXmlException ex)
                {
                    log.Error("Caught EbXmlException while deenveloping the message. Will try to generate a negative ebXml receipt.");
                    // Same receipt handling as the WEX path: generate it, then suppress sending
                    // for error-list messages.
                    ex.GenerateReceipt(MessageId, message, EbXmlReceiptOverrides, log);

                    // A message containing an error list need a few more checks before determening as a error to send a negative transport receipt for.
                    if (ebXmlParser != null && ebXmlParser.EbXmlEnvelopeInfo != null && ebXmlParser.EbXmlEnvelopeInfo.IsError)
                    {
                        log.Info("Detected an exception that would normally result in a negative transport receipt being generated. The ebxml message at fault is it self an ErrorList. Disabling sending of the negative transport receipt.");
                        ex.SendReceipt = false;
                    }

                    throw;
                }
            }
        }

        protected override void CheckEbXmlSignature(EbXmlParser ebXmlParser)
        {
            bool useMd5Ancestors;
            // Verifies the envelope signature against the sender certificate resolved in the
            // constructor and the CAs in the loaded configuration; the MD5 flag returned is not
            // used here.
            DeenveloperEbXml.CheckEbXmlSignature(ebXmlParser, SenderCert, LoadedConfiguration.CAs, log, out useMd5Ancestors);
        }

        protected override void SetPayloadDetail(PayloadMessage payloadMessage, IEbXmlProcessDescription ebXmlProcess)
        {
            // Throws InvalidCastException if the process description does not also implement
            // ILinkProcessDescription.
            ILinkProcessDescription linkProcessDescription = (ILinkProcessDescription)ebXmlProcess;
            // The payload is inspected first; the envelope's message type is only a fallback.
            payloadMessage.PayloadDetail = EnvelopingCommonBase.DetectMessageDetailFromPayload(payloadMessage.Body, log);

            string messagetypeFromProcessDescription = linkProcessDescription.MessageType;
            if (messagetypeFromProcessDescription != null)
            {
                // Only the envelope value is upper-cased before comparison; for example "abc"
                // becomes "ABC" and then matches a payload type of "ABC" but not "abc".
                messagetypeFromProcessDescription = messagetypeFromProcessDescription.ToUpper();
            }
            
            // The check runs only when both sides give a non-empty type; a mismatch is only logged
            // and the payload's type is kept.
            if (payloadMessage.PayloadDetail != null && !string.IsNullOrEmpty(payloadMessage.PayloadDetail.MessageType) && !string.IsNullOrEmpty(messagetypeFromProcessDescription))
            {
                // Verify
                if (payloadMessage.PayloadDetail.MessageType != messagetypeFromProcessDescription)
                {
                    log.Warn(string.Format("Message type detected from payload and message type indicated in the ebxml envelope are not the same. Message type from payload ({0}), message type indicated by the ebxml envelope ({1}). Using the message type from the payload.",
                        payloadMessage.PayloadDetail.MessageType,
                        messagetypeFromProcessDescription));
                }
            }

            // The envelope type is used only when detection returned no detail at all. A detail
            // that exists but has an empty MessageType is left as it is.
            if (payloadMessage.PayloadDetail == null && !string.IsNullOrEmpty(messagetypeFromProcessDescription))
            {
                log.Info(string.Format("Failed to get information about the message type from the payload. Using message type derived from the ebxml envelope instead. Setting message type ({0}).", messagetypeFromProcessDescription));
                payloadMessage.PayloadDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.MessageDetail);
                payloadMessage.PayloadDetail.MessageType = messagetypeFromProcessDescription;
            }
        }
    }
}
