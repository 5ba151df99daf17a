/*
 * Unpacks an incoming ebXML message through a fixed sequence: signature check, process validation,
 * duplicate check, then a handler chosen by message kind. DeenvelopeInternal drives that sequence
 * and leaves each step's work to the abstract hooks a subclass supplies. The static helpers give
 * subclasses shared pieces: reading and optionally decrypting payload parts, finding the message
 * an acknowledgment refers to, verifying the envelope signature, and building the directive for an
 * outgoing acknowledgment. All of them read the parsed envelope through the EbXmlParser passed in.
 * The result of the process validation feeds both the duplicate decision and the payload handler.
 */
using System;
using System.Collections.Generic;
using schemas.xmlsoap.org.soap.envelope;
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0;
using System.Xml.Schema;
using System.IO;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    public abstract class DeenveloperEbXml
    {
        protected abstract void DeenvelopeAcknowledgment(EbXmlParser parser);
        protected abstract void DeenvelopeEbXmlWithPayload(EbXmlParser parser, MessageInfoEbxml ebxml, IEbXmlProcessDescription description);
        protected abstract void DeenvelopeErrorList(EbXmlParser parser);
        protected abstract void DeenvelopeSOAPFault(EbXmlParser parser);
        /// <summary>
        /// Reports through the out flag whether this ebXML message id was already received;
        /// DeenvelopeInternal passes the envelope's EbXmlMessageId and stops all further handling
        /// when the flag is true.
        /// </summary>
        protected abstract void CheckForDuplicates(string s, out bool duplicate);
        protected abstract MessageInfoEbxml GetOriginalMessageEbXmlInfo(EbXmlParser parser);
        protected abstract void CheckEbXmlSignature(EbXmlParser parser);

        /// <summary>
        /// ebXmlInfo is assigned from process.Validate before any early return, so the caller gets
        /// it even for a duplicate, fault or error list; an exception from the signature hook or
        /// from Validate ends the call first.
        /// </summary>
        protected void DeenvelopeInternal(EbXmlParser ebXmlParser, IEbXmlProcessDescription process, X509Certificate2 recipientCert, ILog log, out MessageInfoEbxml ebXmlInfo)
        {
            //Check if the message is signed, and to see if this signature matches one collected by the PKI class
            CheckEbXmlSignature(ebXmlParser);

            //Get EBXML information specific for this message, and validate that the message has the attributes we want on it
            EbXmlEnvelopeIncoming envelopeInfo = ebXmlParser.EbXmlEnvelopeInfo;

            // Validation has to come before the duplicate check because the duplicate-elimination
            // flag is read from its result, not from the envelope.
            ebXmlInfo = process.Validate(ebXmlParser);

            //Check for duplicate elimination. If it is set to true, check that new message doesn't already exist
            if (ebXmlInfo.IsDuplicateElimination)
            {
                bool duplicate;
                CheckForDuplicates(envelopeInfo.EbXmlMessageId, out duplicate);
                // A duplicate is dropped silently: no fault, error list, payload or acknowledgment
                // handling runs for it.
                if (duplicate)
                    return;
            }

            // A SOAP fault and an error list each end processing. The fault is tested first, so an
            // envelope flagged as both is handled only as a fault, and payload and acknowledgment
            // are never looked at for either.
            if (envelopeInfo.IsSOAPFault) //Fatal error
            {
                DeenvelopeSOAPFault(ebXmlParser);
                return;
            }

            if (envelopeInfo.IsError) //Error
            {
                DeenvelopeErrorList(ebXmlParser);
                return;
            }

            //Decrypt of messages added to body
            if (envelopeInfo.HasPayload) 
            {
                // Payload and acknowledgment do not exclude each other: a message carrying both
                // gets its payload handled first, then its acknowledgment.
                DeenvelopeEbXmlWithPayload(ebXmlParser, ebXmlInfo, process);
            }

            //Check acknowledgment
            if (envelopeInfo.HasAcknowledgment)
            {
                DeenvelopeAcknowledgment(ebXmlParser);
            }
        }

        /// <summary>
        /// Builds the settings for an acknowledgment sent back for an incoming message: no receipt,
        /// no ack of the ack, no signed ack, no confidentiality, and other fields left at their
        /// defaults. Only the non-repudiation flag varies. It is false when the incoming message is
        /// an error list; otherwise it copies the original message's signed-ack request. For
        /// example, an original with IsRequestSignedAcknowledgement true gives
        /// isNonRepudiationRequired true, and a null original gives false.
        /// </summary>
        public static EbXmlDirective GetDirectiveForAckService(EbXmlParser ebXmlParser, MessageInfoEbxml originalMessageEbXmlInfo)
        {
            EbXmlDirective directive = new EbXmlDirective ();
            directive.isNonRepudiationReceiptRequired = false;  //All ebxml acks have these bits not set.
            directive.ackRequested = enumEbXmlperMessageCharacteristics.Never;
            directive.ackSignatureRequested = enumEbXmlperMessageCharacteristics.Never;
            directive.isConfidential = enumEbXmlPersistanceLevel.None;

            //When responding to an error-message we must respond in the same way the sender says he wants response.
            if (ebXmlParser.EbXmlEnvelopeInfo.IsError)
            {
                directive.isNonRepudiationRequired = false;
            }
            else
            {
                directive.isNonRepudiationRequired = originalMessageEbXmlInfo != null ? originalMessageEbXmlInfo.IsRequestSignedAcknowledgement : false;
            }
            return directive; 
        }

        /// <summary>
        /// Reads every part listed in AttachmentIds in order and decrypts each with recipientCert
        /// when decrypt is true. The first part becomes body and the rest go to attachments, so ids
        /// [a, b, c] give body a and attachments [b, c]. With no ids, body stays null and
        /// attachments is empty. A null certificate with decrypt set throws before any part is
        /// read.
        /// </summary>
        public static void GetPayload(EbXmlParser ebXmlParser, bool decrypt, X509Certificate2 recipientCert, ILog log, out Stream body, out List<Stream> attachments)
        {
            log.Info("Going to get the attachments.");
            body = null;
            attachments = new List<Stream>();
            if (decrypt)
            {
                if (recipientCert == null)
                    throw new Exception(string.Format("Unable to decrypt message. Failed to find a valid certificate to use for decryption on the recipient organization."));
                log.Info(string.Format("Using the following X509 certificate from the recipient organization for decryption ({0})", CertificateHelper.GetDisplayString(recipientCert)));
            }
            else
                log.Info("The attachments in this message are not encrypted according to the CPA. Will not try to decrypt any of the attachments.");

            //Get the content
            List<string> cidsInPayload = ebXmlParser.AttachmentIds;
            log.Info(string.Format("Found ({0}) message(s) in the ebxml envelope.", cidsInPayload.Count));
            for (int i = 0; i < cidsInPayload.Count; i++)
            {
                string cid = cidsInPayload[i];
                Stream stream;
                if (decrypt)
                {
                    log.Info(string.Format("Going to decrypt message with cid ({0})", cid));
                    stream = ebXmlParser.DecryptAttachment(cid, recipientCert);
                    log.Info(string.Format("Successfully decrypted message part with cid ({0})", cid));
                }
                else
                {
                    stream = ebXmlParser.GetAttachment(cid);
                }

                //The first attachment is the "body".
                if (body == null)
                {
                    body = stream;
                }
                else
                    attachments.Add(stream);
            }
            log.Info("Successfully decrypted all attachments.");
        }

        /// <summary>
        /// Finds the ebXML message id that this message answers. With an acknowledgment element,
        /// its RefToMessageId is used, falling back to the header's RefToMessageId when that is
        /// empty; without one, the header value is used directly. Throws if the envelope claims an
        /// acknowledgment but none can be read, or if no non-empty value is found.
        /// </summary>
        public static string GetRefToMessageIdFromAck(EbXmlParser ebXmlParser, ILog log)
        {
            string refToMessageId;
            if (ebXmlParser.EbXmlEnvelopeInfo.HasAcknowledgment)
            {
                EbXmlAcknowledgment ack = ebXmlParser.GetAcknowledgment();
                if (ack == null)
                {
                    throw new Exception("Unable to get refToMessageId from the envelope. The envelope is supposed to have an acknowledgment, but GetAcknowledgment() returned null.");
                }
                refToMessageId = ack.RefToMessageId;
                //Acknowledgment.RefToMessageId is optional in the ebxml spec, but it should have a value. If missing, get our refToMessageId from the message header below, and hope for the best.
                if (string.IsNullOrEmpty(refToMessageId))
                {
                    log.Warn("Acknowledgment.RefToMessageId did not contain a value. Will use the value in MessageHeader.MessageData.RefToMessageId instead.");
                    //This value is REQUIRED if the message is an acknowledgment or a receipt
                    refToMessageId = ebXmlParser.EbXmlEnvelopeInfo.RefToEbXmlMessageId;
                }
            }
            else
            {
                //This value is REQUIRED if the message is an acknowledgment or a receipt
                refToMessageId = ebXmlParser.EbXmlEnvelopeInfo.RefToEbXmlMessageId;
            }

            if (string.IsNullOrEmpty(refToMessageId))
            {
                throw new Exception("No RefToMessageId value available in the envelope.");
            }
            return refToMessageId;
        }

        /// <summary>
        /// Verifies the XML signature on the envelope against signerCertificate. An unsigned
        /// envelope passes with wasSigned false and no check. A signed one needs a certificate or
        /// the method throws. A failed check throws EbXmlErrorListException carrying a
        /// SecurityFailure error that points at the Signature element, with a message naming the
        /// expected certificate and, when known, the one that signed.
        /// </summary>
        public static void CheckEbXmlSignature(EbXmlParser ebxmlParser, X509Certificate2 signerCertificate, X509Certificate2Collection caCertificates, ILog log, out bool wasSigned)
        {
            if (!ebxmlParser.EbXmlEnvelopeInfo.IsSigned)
            {
                log.Info("The ebxml envelope was not signed. Will not try to verify a signature.");
                wasSigned = false;
                return;
            }

            if (signerCertificate == null)
                throw new Exception("Unable to check signature on ebXml message. No signer certificate available.");

            log.Info("Going to check the xmldsig signature of the ebxml envelope and attachments.");
            wasSigned = true;
            if (!ebxmlParser.VerifySignature(signerCertificate))
            {
                string message = "Signature verification failed.";
                EbXmlError ebXmlError = new EbXmlError(enumEbXmlErrorCode.SecurityFailure, message, ebxmlParser.GetXElement(EbXmlEnvelopeObject.Signature));
                // The error entry keeps the short text for the error list, while the exception
                // message is rebuilt with certificate details.
                message = string.Format("Signature verification failed using certificate ({0}).", CertificateHelper.GetDisplayString(signerCertificate));
                if (ebxmlParser.SigningCert != null)
                    message += string.Format(" This message was signed with the following certificate ({0}).", CertificateHelper.GetDisplayString(ebxmlParser.SigningCert));

                throw new EbXml.Exceptions.EbXmlErrorListException(message, ebXmlError);
            }
            else
            {
                log.Info("Successfully verified the signature.");
            }

        }
    }
}
