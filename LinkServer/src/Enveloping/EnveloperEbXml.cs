/*
 * Builds outgoing ebXml messages and ebXml acknowledgments, and reads envelope data from incoming
 * ebXml messages. Envelope is the main path. It loads the sender organization's signing
 * certificate, optionally signs the payload body, and collects the body and attachments under
 * content ids. It then picks an ebXml process from the configured partner agreement, applies that
 * process's transforms in a fixed order, and hands everything to EbXmlCreator, writing the result
 * either as MIME bytes or as a Wex envelope. As it goes, it appends processing satellites to the
 * caller's list: the process used, the message detail, any expected receipts and the outgoing
 * envelope data. Acknowledgments follow a parallel static path that starts from the parsed
 * original message, and the static entry points clear SendReceipt on an EbXmlException before
 * rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// Instance state is set by the constructor and the base class (message id, recipient partner,
    /// sender org and integration, backend, log), and only Envelope and GetRefToMessageId use it.
    /// The parsing, certificate, acknowledgment and satellite helpers are static and take
    /// everything as parameters.
    /// </summary>
    public class EnveloperEbXml : EnveloperBase, IEnveloper
    {
        /// <summary>
        /// Set only by the constructor. Envelope reads DoubleSigningMessages and CpaId from it.
        /// </summary>
        private readonly ULPartnerAgreementEbxmlSatellite _partnerAgreement;

        public EnveloperEbXml(int messageId, ULPartnerAgreementSatellite partnerAgreement, ULpartnerBase recipientPartner, ULorgBase senderOrg, ULintegrationBase senderIntegration, IBusinessServer backend, ILog log)
            : base(messageId, recipientPartner, senderOrg, senderIntegration, backend, log)
        {
            // An explicit cast: a partner agreement of any other satellite type throws
            // InvalidCastException here, while null passes through and leaves the field null.
            _partnerAgreement = (ULPartnerAgreementEbxmlSatellite)partnerAgreement;
        }

        public static ULenvelopeDataEbXmlIncoming GetEnvelope(IEnvelopedMessage envelope, ILog log)
        {
            try
            {
                // Parses with the second argument set to true and returns the envelope data the
                // parser exposes, cast to the incoming ebXml type.
                var ebXml = EbXmlParser.Parse(envelope, true, log);
                return (ULenvelopeDataEbXmlIncoming)ebXml.EbXmlEnvelopeInfo;
            }
            catch (EbXmlException ex)
            {
                // Clears SendReceipt on ebXml parse failures and rethrows with a bare throw, which
                // keeps the original stack trace. Other exception types pass through untouched.
                ex.SendReceipt = false;
                throw;
            }
        }


        public static ULenvelopeDataEbXmlIncoming GetEnvelope(Stream wexStream, ILog log)
        {
            try
            {
                // Wraps the raw Wex stream in a WexMessage so the same parser can read it. The
                // using block disposes the wrapper only after the envelope data has been taken
                // out.
                using (var envelope = new WexMessage(null, null, wexStream))
                {
                    var ebXml = EbXmlParser.Parse(envelope, true, log);
                    return (ULenvelopeDataEbXmlIncoming)ebXml.EbXmlEnvelopeInfo;
                }
            }
            catch (EbXmlException ex)
            {
                ex.SendReceipt = false;
                throw;
            }
        }

        public static Stream CreateAcknowledgement(ULpartnerBase recipientPartner, 
            ULorgBase senderOrg, 
            ULintegrationBase senderIntegration, 
            EnvelopedMessage originalEnvelopedMessage, 
            ICollection<ULMessageInfoSatellite> receiptSatellites, 
            IList<string> integrationSenderAddressOverrides, 
            bool signAck, 
            ILog log, 
            out ByteArrayStream envelopeStream)
        {
            // These parse steps sit outside the try, so an EbXmlException raised while parsing the
            // original message keeps whatever SendReceipt value it had. Only failures while
            // building the acknowledgment itself get it cleared.
            var originalEbXmlEnvelope = ParseEnvelopedMessage(originalEnvelopedMessage, log);
            var originalEbXmlParser = EbXmlParser.Parse(originalEbXmlEnvelope, true, log);
            var senderAddressOverride = DetermineSenderAddressOverride(originalEbXmlEnvelope, integrationSenderAddressOverrides);
            try
            {
                // The returned stream is the serialized acknowledgment. envelopeStream is filled
                // by EbXmlCreator and passed straight back to the caller.
                return CreateAcknowledgementInternal(originalEbXmlParser, recipientPartner, senderOrg, senderIntegration, 
                originalEnvelopedMessage, receiptSatellites, senderAddressOverride, signAck, log, out envelopeStream);
            }
            catch (EbXmlException ex)
            {
                ex.SendReceipt = false;
                throw;
            }
        }

        /// <summary>
        /// Returns the first recipient address of the original MIME message that also appears in
        /// the override list, using exact, case-sensitive string equality. For example, recipients
        /// [x, y] with overrides [y] give y. It returns null for a non-MIME envelope, a null list
        /// or no match.
        /// </summary>
        private static string DetermineSenderAddressOverride(IEnvelopedMessage envelope, IList<string> integrationSenderAddressOverrides)
        {
            var mimeEnvelope = envelope as MimeMessage;
            if (envelope == null || integrationSenderAddressOverrides == null || mimeEnvelope == null)
                return null;

            foreach (var recipient in mimeEnvelope.Recipients)
            {
                var address = integrationSenderAddressOverrides.FirstOrDefault(a => a == recipient.Address);
                if (address != null)
                    return address;
            }

            return null;
        }

        public EbXmlEnvelopeOutgoing CreateOutgoingEnvelope(
            string refToEbXmlMessageId,
            string cpaId,
            string conversationId,
            ILinkProcessDescription process, 
            IList<ULident> senderIdents, 
            IList<ULident> recipientIdents)
        {
            // Each call gets a fresh GUID as the ebXml message id. Duplicate elimination and
            // acknowledgment flags come from the process info, not from the caller.
            var outgoingEnvelopeInfo = new EbXmlEnvelopeOutgoing
            {
                EbXmlMessageId = Guid.NewGuid().ToString(),
                RefToEbXmlMessageId = refToEbXmlMessageId,
                CpaId = cpaId,
                Action = process.Action,
                Service = process.Service,
                ServiceType = process.ServiceType,
                EbXmlConversationId = conversationId,
                EnableDuplicateElimination = process.Info.IsDuplicateElimination,
                RequestAcknowledgement = process.Info.IsRequestAcknowledgement,
                RequestSignedAcknowledgement = process.Info.IsRequestSignedAcknowledgement
            };

            outgoingEnvelopeInfo.OurSenderRole = process.SenderRole;
            outgoingEnvelopeInfo.TheirReceiverRole = process.ReceiverRole;

            foreach (var senderIdent in senderIdents)
            {
                ULident determinedSenderIdent = senderIdent;

                // A "*" ident is a wildcard. It is replaced by the sender integration's ident with
                // the same TypeId; for example, "*" with TypeId 2 becomes the integration ident
                // whose TypeId is 2. With no integration, no idents or no match, it resolves to
                // null.
                if (senderIdent.Ident == "*")
                {
                    determinedSenderIdent = null;
                    if (SenderIntegration != null && SenderIntegration.IntegrationIdents != null) 
                    {
                        var senderIdentTypeId = senderIdent.TypeId;
                        determinedSenderIdent = SenderIntegration.IntegrationIdents.FirstOrDefault(a => a.TypeId == senderIdentTypeId);
                    }
                }

                // Idents that resolve to null are left out, so a sender list made only of
                // unmatched wildcards yields no sender party ids at all.
                if (determinedSenderIdent != null)
                {
                    outgoingEnvelopeInfo.OurSenderPartyIds.Add(new EbXmlIdent()
                    {
                        TypeId = determinedSenderIdent.TypeId, 
                        Ident = determinedSenderIdent.Ident
                    });
                }
            }
            // Recipient idents are copied as they are, with no wildcard handling.
            foreach (var recipientIdent in recipientIdents)
            {
                outgoingEnvelopeInfo.TheirReceiverPartyIds.Add(new EbXmlIdent()
                {
                    TypeId = recipientIdent.TypeId, 
                    Ident = recipientIdent.Ident
                });
            }

            return outgoingEnvelopeInfo;
        }

        /// <summary>
        /// Prefers the organization's dedicated signing pair. When the signing certificate PEM is
        /// empty, both certificate and key switch to the general pair, so the two never come from
        /// different pairs.
        /// </summary>
        public static X509Certificate2 GetSignerCert(ULorgBase org, ILog log)
        {
            var certPEM = org.CertificateSigning;
            var keyPEM = org.PrivateKeySigning;
            if (string.IsNullOrEmpty(certPEM))
            {
                certPEM = org.Certificate;
                keyPEM = org.PrivateKey;
            }

            X509Certificate2 result = null;
            // With no certificate PEM in either slot, this returns null instead of throwing, and
            // callers decide whether a missing certificate is fatal.
            if (!string.IsNullOrEmpty(certPEM))
            {
                try
                {
                    log.Info("Organization has a certificate. Will parse the certificate PEM and verify the certificate chain against known CAs.");
                    result = CertificateHelper.CreateX509(certPEM, keyPEM);
                    // The chain is checked against the CA list of the loaded configuration. Any
                    // parse or chain failure is rethrown wrapped with the organization name, and
                    // the original is kept as the inner exception.
                    CertificateHelper.VerifyCertificateChain(result, LoadedConfiguration.CAs);
                    log.Info("Successfully verified the organization's certificate.");
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Unable to continue. Invalid certificate or private key on organization ({0})", org.Name), ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Loads only the partner's public certificate, with no key, and follows the same rules:
        /// null when no PEM, a wrapped exception when parsing or chain checks fail.
        /// </summary>
        public static X509Certificate2 GetEncryptionCert(ULpartnerBase partner, ILog log)
        {
            var certPEM = partner.Certificate;

            X509Certificate2 result = null;
            if (!string.IsNullOrEmpty(certPEM))
            {
                try
                {
                    log.Info("Partner has a certificate. Will parse the certificate PEM and verify the certificate chain against known CAs.");
                    result = CertificateHelper.CreateX509(certPEM);
                    CertificateHelper.VerifyCertificateChain(result, LoadedConfiguration.CAs);
                    log.Info("Successfully verified the partner's certificate.");
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Unable to continue. Invalid certificate on partner id ({0}), partner name ({1})", partner.PartnerId, partner.Name), ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Works on payload.Body in place: it may be replaced by a signed copy, and its Position is
        /// reset before each reader, so the caller's stream position does not matter. Results come
        /// back through envelopedMessage and through satellites appended to newSatellites.
        /// </summary>
        public void Envelope(string subject, 
            string conversationId, 
            PayloadMessage payload, 
            List<ULMessageInfoSatellite> newSatellites, 
            enumEnvelopeType envelopeType, string messageType,
            out EnvelopedMessage envelopedMessage)
        {
            //Get the organization's certificate and check if it's valid.
            var signerCert = GetSignerCert(SenderOrg, log);

            if (_partnerAgreement != null)
            {
                // Double signing applies only when the agreement lists this exact messageType,
                // compared with case-sensitive equality against the argument as given.
                var signAttachments = _partnerAgreement.DoubleSigningMessages != null && _partnerAgreement.DoubleSigningMessages.Any(ds => ds.MessageType == messageType);
                if (signAttachments)
                {
                    Log.Info("Required double signing for messageType:" + messageType + " for partner: " + (_partnerAgreement.CpaId ?? "[null]"));
                    // The body is replaced by a copy with an XML signature added to its root,
                    // before any ebXml-level signing happens.
                    payload.Body = SignMessage(payload.Body, signerCert);
                }
                else
                {
                    Log.Info("No need for double signing. MessageType:" + messageType + " for partner: " + (_partnerAgreement.CpaId ?? "[null]"));
                }
            }
            else
            {
                Log.Info("Double signing skipped - PA is null for this message");
            }

            // Keys are MIME content ids and values are the part streams. Later transforms rebuild
            // this dictionary under the same keys.
            var attachments = new Dictionary<string, Stream>();

            log.Info("Going to add body to ebxml message.");
            // Rewinds the body so payload detection reads it from the start, including after
            // SignMessage returned a new stream.
            payload.Body.Position = 0;
            var messageContentId = EnvelopingCommonBase.DetectMessageIdFromPayload(payload.Body, log);
            // When no id can be detected in the payload, the body gets a random GUID as its
            // content id.
            if (string.IsNullOrEmpty(messageContentId))
            {
                messageContentId = Guid.NewGuid().ToString();
            }
            // The body is added first, ahead of any extra attachments.
            attachments.Add(messageContentId, payload.Body);
            log.Info(string.Format("Added message body with content id ({0}), message length ({1}) to ebxml message.", messageContentId, payload.Body.Length));
            if (payload.Attachments != null)
            {
                //Add the other attachments.
                foreach (var attachment in payload.Attachments)
                {
                    // Extra attachments always get fresh GUID content ids; their own identifiers
                    // are not used.
                    messageContentId = Guid.NewGuid().ToString();
                    attachments.Add(messageContentId, attachment.Attachment);
                    log.Info(string.Format("Added attachment with content id ({0}), message length ({1}) to ebxml message.", messageContentId, attachment.Attachment.Length));
                }
            }

            string messageTypeTemp = null;
            // The client-supplied type is uppercased, so "fenrerel sms" becomes "FENREREL SMS" and
            // matches the receipt check near the end.
            if (payload.PayloadDetail != null && !string.IsNullOrEmpty(payload.PayloadDetail.MessageType))
            {
                //We use the stype from the message to determine that, if we can't determine it from the CPPA.
                messageTypeTemp = payload.PayloadDetail.MessageType.ToUpper();
            }

            // The agreement is looked up again by CPA id from the loaded configuration, because
            // the process and CPPA data come from that copy. A missing entry aborts enveloping.
            var partnerAgreement = LoadedConfiguration.GetPartnerAgreementFromCPAId(_partnerAgreement.CpaId);
            if (partnerAgreement == null)
            {
                throw new Exception(string.Format("Unable to get ebXml partner agreement with CPA id ({0}) from the loaded configuration.", _partnerAgreement.CpaId));
            }

            log.Info(string.Format("Using CPA id ({0}).", partnerAgreement.CpaId));

            //Detect and create an ebXml process. This process holds all info about the ebXml message to envelope, and will tell us which 
            //ebXml action we're going to use. This also includes which CPPA process we should use. 
            // - The Sigin/Encryption combination also determine which process to use.
            payload.Body.Position = 0;
            // The body is rewound again because detection above read it. The factory chooses the
            // process from the agreement, the uppercased type (possibly null) and the body
            // content.
            var process = EbXmlProcessFactory.CreateEbXmlProcessForEnveloping(partnerAgreement, messageTypeTemp, payload.Body, log);
            log.Info(string.Format("Using the ({0} ebXml process) to envelope the message.", process.ProcessName));
            var ebXmlInfo = process.Info;

            //Add satellite describing the ebXml action and process used to envelope this message.
            var newEbXmlInfo = new ULMessageInfoEbxml(ebXmlInfo, enumMessageInfoSatelliteType.PROCESS_OUT_EBXML);
            // Records which ebXml process and flags were used, so later processing of this message
            // can see them.
            newSatellites.Add(newEbXmlInfo);

            // Only when the client gave no type is the process's type recorded as the message
            // detail. messageTypeTemp stays null in that case.
            if (payload.PayloadDetail == null || string.IsNullOrEmpty(payload.PayloadDetail.MessageType))
            {
                //We got no payload detail from the client. We use the type from the process if that one has a detail satellite.
                var tempType = process.MessageType;
                if (!string.IsNullOrEmpty(tempType))
                {
                    var ulMessageInfoMessageDetail = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.DETAIL_PAYLOAD_MESSAGE);
                    ulMessageInfoMessageDetail.MessageType = tempType.ToUpper();
                    newSatellites.Add(ulMessageInfoMessageDetail);
                }
            }

            //Create an ebXml envelope override based on the process. This info will be used by the ebXml creator to determine what to add as envelope.
            var outgoingEnvelopeInfo = CreateOutgoingEnvelope(GetRefToMessageId(conversationId), _partnerAgreement.CpaId, conversationId, process, SenderOrg.OrgIdents, RecipientPartner.PartnerIdents);

            //Check if we should encrypt and get the recipient's certificate.
            var encryptMessages = ebXmlInfo.IsEncrypted;
            // The partner certificate is loaded even when encryption is off, so a partner
            // certificate that fails parsing or the chain check aborts enveloping either way.
            var encryptionCert = GetEncryptionCert(RecipientPartner, log);
            // A missing certificate is fatal only when the process requires encryption.
            if (encryptMessages && encryptionCert == null)
            {
                throw new Exception(string.Format("Unable to encrypt ebxml message. No certificate available on partner id ({0}), partner name ({1})", RecipientPartner.PartnerId, RecipientPartner.Name));
            }

            var signID = ebXmlInfo.IsSigned;

            // Signing the ebXml envelope needs the organization certificate, and the process
            // decides whether signing is required.
            if (signID && signerCert == null)
                throw new Exception(string.Format("Unable to sign ebxml envelope. No certificate available on organization ({0})", SenderOrg.Name));

            log.Info(string.Format("Going to create an ebxml SOAP with attachments MIME message. Sender ({0}), recipient ({1})", SenderOrg.EmailAddress, RecipientPartner.EmailAddress));
            
            //Prepare the partner agreement. Setup from and to mime recipients.
            var fromMimeRecip = GetFromMimeRecipient();
            var toMimeRecip = GetToMimeRecipient();

            //Setup envelope overrides.
            var envelopeOverrides = EbXmlProcessFactory.CreateEnvelopeOverride(partnerAgreement.Cppa.Process);

            //Check for some transformations.
            if (process.MessageTransforms.Contains(enumMessageTransform.SignMsgHead))
            {
                // Transforms run in a fixed order: MsgHead signing first, so it works on
                // uncompressed payloads, then GZip, then PKZip. When both compressions are
                // enabled, PKZip wraps the GZip output.
                log.Info("SignMsgHead enabled. Will sign all attachments of type MsgHead.");
                var newAttachments = new Dictionary<string, Stream>();
                foreach (var attachment in attachments)
                {
                    // Parts that do not deserialize to a MsgHead handler are carried over
                    // unchanged under the same key.
                    var newAttachment = attachment.Value;

                    //Deserialize the message.
                    var attachmentMessage = MessageHelper.DeserializePayload(newAttachment, log);

                    //Try cast to sign interface.
                    if (attachmentMessage is IMsgHeadHandler)
                    {
                        var msgHeadHandler = (IMsgHeadHandler) attachmentMessage;
                        // Already signed MsgHead messages are left as they are, so no second
                        // signature is added.
                        if (msgHeadHandler.IsSigned)
                        {
                            //The message is allready signed. Just move on.
                            log.Info(string.Format("The attachment with attachment id ({0}) is allready signed. Will not sign it again.", attachment.Key));
                        }
                        else
                        {
                            // Signs with the organization certificate, then serializes the signed
                            // message to replace the part's stream.
                            msgHeadHandler.Sign(signerCert);

                            //Write back the message.
                            var serializedSignedMessage = attachmentMessage.SerializeMessage(true);
                            // The length argument bounds the new stream to the serialized length
                            // rather than the whole underlying buffer.
                            newAttachment = new ByteArrayStream(serializedSignedMessage.GetBuffer(), 0, (int) serializedSignedMessage.Length);
                            newAttachment.Position = 0;
                            log.Info(string.Format("Signed attachment with attachment id ({0}).", attachment.Key));
                        }
                    }

                    newAttachments.Add(attachment.Key, newAttachment);
                }

                attachments = newAttachments;
            }

            // Each part is copied from its current position into a GZip stream over a new buffer,
            // and the content id stays the same.
            if (process.MessageTransforms.Contains(enumMessageTransform.CompressWithGZip))
            {
                log.Info("GZip compression enabled compressing all attachments with GZip.");
                var newAttachments = new Dictionary<string, Stream>();
                foreach (var attachment in attachments)
                {
                    var newAttachment = StreamHelper.GetSafeStream(attachment.Value.Length);
                    // leaveOpen is true, so closing the GZip stream writes its final block without
                    // closing newAttachment, which is then rewound for the creator.
                    var gzip = new GZipStream(newAttachment, CompressionMode.Compress, true);
                    StreamHelper.CopyTo(attachment.Value, gzip);
                    gzip.Flush();
                    gzip.Close();
                    newAttachment.Position = 0;
                    newAttachments.Add(attachment.Key, newAttachment);
                    log.Info(string.Format("Compressed attachment. Size before compression ({0}), size after compression ({1}).", attachment.Value.Length, newAttachment.Length));
                }

                attachments = newAttachments;
            }

            // Each part becomes a zip archive holding one deflated entry under the same content
            // id.
            if (process.MessageTransforms.Contains(enumMessageTransform.CompressWithPKZip))
            {
                log.Info("PKZip compression enabled compressing all attachments with PKZip.");
                var newAttachments = new Dictionary<string, Stream>();
                foreach (var attachment in attachments)
                {
                    var newAttachment = StreamHelper.GetSafeStream(attachment.Value.Length);
                    using (var zip = new ZipOutputStream(newAttachment))
                    {
                        // IsStreamOwner is false, so disposing the zip stream finishes the archive
                        // but leaves newAttachment open for rewinding and reuse.
                        zip.IsStreamOwner = false;

                        var entry = new ZipEntry(messageContentId + ".xml");
                        entry.CompressionMethod = CompressionMethod.Deflated;
                        zip.PutNextEntry(entry);
                        StreamHelper.CopyTo(attachment.Value, zip);
                    }
                    // Rewinding is needed because writing the archive left the position at its
                    // end.
                    newAttachment.Position = 0;
                    newAttachments.Add(attachment.Key, newAttachment);
                    log.Info(string.Format("Compressed attachment. Size before compression ({0}), size after compression ({1}).", attachment.Value.Length, newAttachment.Length));
                }

                attachments = newAttachments;
            }


            //Create the message.
            var message = EbXmlCreator.CreateMessageWithAttachments(subject, outgoingEnvelopeInfo, 
                attachments, 
                fromMimeRecip, toMimeRecip, 
                signID, encryptMessages, encryptionCert, 
                signerCert, envelopeOverrides, 
                log);

            log.Info(string.Format("Successfully created a valid ebxml message."));
            envelopedMessage = new EnvelopedMessage();

            //Serialize the message.
            if (envelopeType == enumEnvelopeType.EDISTOR)
            {
                // In Wex mode the MIME parts are repackaged: the first part is taken as the ebXml
                // envelope and the second as the content.
                log.Info("Wex enveloping enabled. Will envelope in a Wex file instead of Mime.");

                //We need a wex message, transfer back the attachments
                if (message.Attachments.Count < 2)
                {
                    // Fewer than two parts cannot fill both slots, so this throws before any
                    // indexing.
                    throw new Exception(string.Format("Expected number of mime attachments to be at least 2 using Wex enveloping. Actual number of attachments ({0}).", message.Attachments.Count));
                }

                var ebxmlEnvelope = message.Attachments[0].GetAttachment();
                var content = message.Attachments[1].GetAttachment();
                // The ebXml message id names the Wex envelope, and the same id is recorded as the
                // file name in the satellite below.
                envelopedMessage.Message = WexMessage.CreateWexEnvelope(outgoingEnvelopeInfo.EbXmlMessageId, ebxmlEnvelope, content);
                envelopedMessage.EnvelopeType = enumEnvelopeType.EDISTOR;

                //We need a WexFileName info satellite
                var newWexFileName = new ULMessageInfoEnvelopeEdiStor(enumMessageInfoSatelliteType.ENVELOPE_OUT_EDISTOR);
                newWexFileName.EnvelopeEdiStor = new ULEnvelopeEdiStor();
                newWexFileName.EnvelopeEdiStor.Filename = outgoingEnvelopeInfo.EbXmlMessageId;
                newSatellites.Add(newWexFileName);
            }
            else
            {
                //We need a mime message.
                envelopedMessage.Message = message.WriteToArray();
                // Otherwise the whole MIME message is serialized as the enveloped bytes.
                envelopedMessage.EnvelopeType = enumEnvelopeType.MIME;
            }
            log.Info(string.Format("Successfully serialized ebxml message into a byte stream of length ({0})", envelopedMessage.Message.Length));

            //See if we should add an envelope acknowledgment.
            if (outgoingEnvelopeInfo.RequestAcknowledgement)
            {
                // Adds the expected acknowledgment only when the process requested one.
                AddExpectedEbXmlAckSatellite(MessageId, process.Info, newSatellites, log);
            }

            // Fenrerel sms tilbakemelding 
            if("FENREREL SMS" == messageTypeTemp)
            {
                // Keys only on the client-supplied type, so a type that came only from the process
                // never triggers this receipt.
                AddExpectedFenrerelSMSAckSatellite(MessageId, process.Info, newSatellites, log);
            }

            // Records the envelope actually produced, parsed back from the finished MIME message.
            AddOutgoingEbXmlSatellite(message, newSatellites, log);
        }
        /// <summary>
        /// Adds an XML signature to a message: it strips a leading byte order mark, creates the
        /// signature, appends it as the last child of the document root, and returns a new UTF-8
        /// stream positioned at 0.
        /// </summary>
        public static Stream SignMessage(Stream message, X509Certificate2 signerCert)
        {
            MemoryStream serializedMessageWithSignature = null;

            var iMessage = CleanedMessage(message);

            using (var signingHandler = new XmlDSigHandler())
            {
                // The signature output is cleaned of a byte order mark too, so that the XmlReader
                // can load it.
                var iSignature = CleanedMessage(signingHandler.CreateSignature(
                    iMessage, null, signerCert, false));

                XElement xmlSignature;
                using (var sr = XmlReader.Create(iSignature))
                    xmlSignature = XElement.Load(sr);

                // Rewinds so the document load starts at the first byte, whatever position
                // signature creation left the stream at.
                iMessage.Position = 0;
                XDocument xmlMessage;
                using (var sr = XmlReader.Create(iMessage))
                    xmlMessage = XDocument.Load(sr);

                // If the document has no root, the signature is dropped and the message is written
                // back unsigned.
                if (xmlMessage.Root != null)
                    xmlMessage.Root.Add(xmlSignature);

                serializedMessageWithSignature = new MemoryStream();
                var xmlSettings = new XmlWriterSettings { Encoding = Encoding.UTF8 };
                using (var xw = XmlWriter.Create(serializedMessageWithSignature, xmlSettings))
                    xmlMessage.WriteTo(xw);
                // Rewound so callers read the result from the start.
                serializedMessageWithSignature.Position = 0;
            }

            return serializedMessageWithSignature;
        }

        /// <summary>
        /// When a byte order mark is detected, the whole stream is read and a view starting three
        /// bytes in is returned. For example, a 100-byte buffer becomes a 97-byte stream starting
        /// at offset 3. Otherwise the same stream is returned as it is.
        /// </summary>
        private static Stream CleanedMessage(Stream message)
        {
            if (StreamHelper.HasByteOrderMark(message))
            {
                //We cannot handle BOM in serialization, remove it!!!
                var buffer = StreamHelper.ReadAll(message);
                return new MemoryStream(buffer, 3, buffer.Length - 3);
            }
            return message;
        }

        public static void AddExpectedEbXmlAckSatellite(int messageId, MessageInfoEbxml ebXmlInfo, List<ULMessageInfoSatellite> newSatellites, ILog log)
        {
            //We requested an ack. Add the expected receipt to the processing line.
            log.Info(string.Format("We requested an ebxml acknowledgment for this message. Adding the expected acknowledgment to the processing line of this message."));
            // The receipt starts in WAITING status and is marked required, so the message counts
            // as awaiting it.
            var receiptInfo = EbXmlEnvelopingHelper.CreateEbXmlReceiptInfo(messageId, enumMessageReceiptStatus.WAITING, "EbXml Acknowledgment");
            receiptInfo.IsReceiptRequired = true;
            newSatellites.Add(receiptInfo);

            //Add transport information. This is the same as we used when sending the ebxml message. 
            //We will use this to determine which outgoing transport window to process the receipt in.
            var transportInfo = new ULMessageInfoTransport(enumMessageInfoSatelliteType.PROCESS_OUT_PARTNER);
            // Retry count and wait time are copied from the process used to send, and the receipt
            // type ties this transport entry to the receipt above.
            transportInfo.MaxNumberRetries = ebXmlInfo.MaxNumberRetries;
            transportInfo.RetryWaitTimeSeconds = ebXmlInfo.RetryWaitTimeSeconds;
            transportInfo.ReceiptType = receiptInfo.ReceiptType;
            newSatellites.Add(transportInfo);
        }

        public static void AddExpectedFenrerelSMSAckSatellite(int messageId, MessageInfoEbxml ebXmlInfo, List<ULMessageInfoSatellite> newSatellites, ILog log)
        {
            //We want an sms receipt. Add the expected receipt to the processing line.
            log.Info(string.Format("We want an SMS receipt for this message when it is delivered to the cellphone. Adding the expected acknowledgment to the processing line of this message."));
            // Same pattern as the ebXml acknowledgment, but it creates the SMS receipt kind
            // through the helper.
            var receiptInfo = EbXmlEnvelopingHelper.CreateFenrerelSMSReceiptInfo(messageId, enumMessageReceiptStatus.WAITING, "SMS receipt");
            receiptInfo.IsReceiptRequired = true;
            newSatellites.Add(receiptInfo);

            //Add transport information. This is the same as we used when sending the ebxml message. 
            //We will use this to determine which outgoing transport window to process the receipt in.
            var transportInfo = new ULMessageInfoTransport(enumMessageInfoSatelliteType.PROCESS_OUT_PARTNER);
            transportInfo.MaxNumberRetries = ebXmlInfo.MaxNumberRetries;
            transportInfo.RetryWaitTimeSeconds = ebXmlInfo.RetryWaitTimeSeconds;
            transportInfo.ReceiptType = receiptInfo.ReceiptType;
            newSatellites.Add(transportInfo);
        }

        public static void AddOutgoingEbXmlSatellite(MimeMessage mime, ICollection<ULMessageInfoSatellite> satellites, ILog log)
        {
            // Reads the envelope data back from the built MIME message without validation, then
            // records it through the overload below.
            var outgoingEnvelopeInfo =
                    (ULenvelopeDataEbXmlOutgoing)EbXmlParser.GetOutgoingEnvelopeNoValidation(mime, log);
            AddOutgoingEbXmlSatellite(outgoingEnvelopeInfo, satellites, log);
        }

        public static void AddOutgoingEbXmlSatellite(ULenvelopeDataEbXmlOutgoing outgoingEnvelopeInfo, ICollection<ULMessageInfoSatellite> satellites, ILog log)
        {
            var satellite = new ULMessageInfoEnvelopeEbxml(enumMessageInfoSatelliteType.ENVELOPE_OUT_EBXML);
            // The data is stored as an outgoing ebXml envelope satellite on the given collection.
            satellite.EnvelopeEbxml = (ULenvelopeEbXml)outgoingEnvelopeInfo;
            satellites.Add(satellite);
        }

        /// <summary>
        /// Mirrors the certificate loading of GetSignerCert and GetEncryptionCert inline, then has
        /// EbXmlCreator build an acknowledgment that references the parsed original message and its
        /// received time.
        /// </summary>
        private static ByteArrayStream CreateAcknowledgementInternal(
            EbXmlParser originalEbXmlParser,
            ULpartnerBase recipientPartner, 
            ULorgBase senderOrg, 
            ULintegrationBase senderIntegration, 
            EnvelopedMessage originalEnvelopedMessage, 
            ICollection<ULMessageInfoSatellite> receiptSatellites, 
            string senderAddressOverride, 
            bool signAck,
            ILog log, 
            out ByteArrayStream envelopeStream)
        {
            //This is a signal receipt, that should be sent on the return route.

            var newMessageId = Guid.NewGuid().ToString();

            // The organization is checked before its certificate fields are read.
            if (senderOrg == null)
            {
                throw new Exception("Unable to create acknowledgment. Recipient org was null.");
            }

            //Get certificates.
            //Get the organization's certificate and check if it's valid.
            X509Certificate2 signerCert = null;
            var certPEM = senderOrg.CertificateSigning;
            var keyPEM = senderOrg.PrivateKeySigning;
            // Same fallback as GetSignerCert: the general certificate and key are used together
            // when no signing certificate is set.
            if (string.IsNullOrEmpty(certPEM))
            {
                certPEM = senderOrg.Certificate;
                keyPEM = senderOrg.PrivateKey;
            }

            if (!string.IsNullOrEmpty(certPEM))
            {
                try
                {
                    log.Info("Organization has a certificate. Will parse the certificate PEM and verify the certificate chain against known CAs.");
                    signerCert = CertificateHelper.CreateX509(certPEM, keyPEM);
                    CertificateHelper.VerifyCertificateChain(signerCert, LoadedConfiguration.CAs);
                    log.Info("Successfully verified the organization's certificate.");
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Unable to continue. Invalid certificate or private key on organization ({0})", senderOrg.Name), ex);
                }
            }

            // Signing is optional, but once it is requested a missing certificate is fatal. An
            // unsigned acknowledgment needs no certificate.
            if (signAck && signerCert == null)
            {
                throw new Exception("Unable to create acknowledgment. Acknowledgment should be signed, but we were unable to get the sender organization's certificate.");
            }

            X509Certificate2 encryptionCert = null;
            certPEM = recipientPartner.Certificate;
            // The partner certificate is optional here; when it is absent, a null encryption
            // certificate goes to the creator.
            if (!string.IsNullOrEmpty(certPEM))
            {
                try
                {
                    log.Info("Partner has a certificate. Will parse the certificate PEM and verify the certificate chain against known CAs.");
                    encryptionCert = CertificateHelper.CreateX509(certPEM);
                    CertificateHelper.VerifyCertificateChain(encryptionCert, LoadedConfiguration.CAs);
                    log.Info("Successfully verified the partner's certificate.");
                }
                catch (Exception ex)
                {
                    throw new Exception(string.Format("Unable to continue. Invalid certificate on partner id ({0}), partner name ({1})", recipientPartner.PartnerId, recipientPartner.Name), ex);
                }
            }

            //Get and test partner agreement stuff. 
            var ebXmlProcessDescription = LoadedConfiguration.GetPartnerAgreementFromCPAId(originalEbXmlParser.EbXmlEnvelopeInfo.CpaId);


            // The CPA id comes from the original message's envelope, so the acknowledgment uses
            // the same agreement as the message it acknowledges.
            if (ebXmlProcessDescription == null)
            {
                throw new Exception(string.Format("Unable to get ebXml partner agreement with CPA id ({0}) from the loaded configuration.", originalEbXmlParser.EbXmlEnvelopeInfo.CpaId));
            }

            var fromMimeRecip = GetFromMimeRecipient(senderOrg, senderIntegration);
            // A matched override replaces only the From address and leaves the rest of the sender
            // recipient as built.
            if (!string.IsNullOrEmpty(senderAddressOverride)) {
                fromMimeRecip.Address = senderAddressOverride;
            }
            var toMimeRecip = GetToMimeRecipient(recipientPartner);

            //Setup envelope overrides.
            var envelopeOverrides = EbXmlProcessFactory.CreateEnvelopeOverride(ebXmlProcessDescription.Cppa.Process);

            var mimeMessage = EbXmlCreator.CreateAcknowledgment(newMessageId, 
                originalEbXmlParser, originalEnvelopedMessage.ReceivedTime, 
                fromMimeRecip, toMimeRecip,
                signAck, encryptionCert, signerCert, 
                envelopeOverrides,
                log, out envelopeStream);

            // The satellites and the returned stream are produced inside the using block, before
            // the serialized message is disposed at its end.
            using (var serializedMessage = mimeMessage.WriteToArray())
            {
                AddOutgoingEbXmlSatellite(mimeMessage, receiptSatellites, log);

                // Fixed process info for the acknowledgment: not encrypted, signed only if
                // signAck, no duplicate elimination, no acknowledgment of its own, zero retries
                // and a 3600-second wait.
                var ebXmlInfo = new MessageInfoEbxml();
                ebXmlInfo.IsEncrypted = false;
                ebXmlInfo.IsSigned = signAck;
                ebXmlInfo.IsDuplicateElimination = false;
                ebXmlInfo.IsRequestAcknowledgement = false;
                ebXmlInfo.IsRequestSignedAcknowledgement = false;
                ebXmlInfo.MaxNumberRetries = 0;
                ebXmlInfo.RetryWaitTimeSeconds = 3600;
                var satellite = new ULMessageInfoEbxml(ebXmlInfo, enumMessageInfoSatelliteType.PROCESS_OUT_EBXML);
                receiptSatellites.Add(satellite);

                log.Info("Successfully created an acknowledgment.");

                //Transfer ownership.
                var result = ByteArrayStream.ReadFromStream(serializedMessage);
                // Rewound so the caller reads the acknowledgment from the first byte.
                result.Position = 0;
                return result;
            }
        }

        /// <summary>
        /// Finds the ebXml message id of the latest received message in the conversation, for use
        /// as RefToMessageId. It returns null for an empty conversation id, an empty conversation,
        /// a missing message or a message without ebXml envelope data, and each miss is logged
        /// instead of thrown.
        /// </summary>
        private string GetRefToMessageId(string conversationId)
        {
            if (string.IsNullOrEmpty(conversationId))
            {
                return null;
            }

            log.Info(string.Format("Will look for last message in ebXml conversation ({0}).", conversationId));

            // The backend returns a nullable id, which is checked before the int cast below.
            var lastMessageId = Backend.getLatestReceivedEbxmlMessageByConversationId(conversationId);
            if (lastMessageId == null)
            {
                log.Info(string.Format("Found no messages in that conversation. No RefToMessageId will be set."));
                return null;
            }

            var lastMessage = Backend.getMessageLeafById((int)lastMessageId);
            if (lastMessage == null)
            {
                log.Warn(string.Format("Tried to get the last message in ebXml conversation ({0}). Got message id ({1}) as the last message, but that message does not exist. Ignoring this and moving on.", conversationId, lastMessageId));
                return null;
            }

            log.Info(string.Format("Found last message in ebXml conversation ({0}). Message id ({1}).", conversationId, lastMessageId));
            var wrappedLastMessage = new MessageLeafWrapper(lastMessage);
            // Both the source envelope satellite and its ebXml data must be present before the
            // message id can be read.
            if (wrappedLastMessage.SourceEnvelopeEbXml == null || wrappedLastMessage.SourceEnvelopeEbXml.EnvelopeEbxml == null)
            {
                log.Warn(string.Format("Message id ({0}) has no ebXml envelope information. Unable to get ebXml message id to set as RefToMessageId.", lastMessageId));
                return null;
            }

            var ebXmlRefId = wrappedLastMessage.SourceEnvelopeEbXml.EnvelopeEbxml.EbXmlMessageId;
            log.Info(string.Format("Found ebXml message id ({0}). Using this message id as the RefToMessageId.", ebXmlRefId));
            return ebXmlRefId;
        }
    }
}
