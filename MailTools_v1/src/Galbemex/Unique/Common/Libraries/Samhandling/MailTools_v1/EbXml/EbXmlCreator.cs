/*
 * Builds outgoing ebXML messages (acknowledgments, error lists, SOAP faults and payload messages)
 * as SOAP envelopes wrapped in multipart MIME messages. Each public static factory creates a fresh
 * instance and fills its envelope through the protected Set... methods and AddAttachment. It then
 * calls CreateSOAPWithAttachments, which works on a clone of that envelope. A MessageHeader must
 * already be in the header when CreateSOAPWithAttachments runs, so SetMessageHeader or one of its
 * wrappers has to run first. Payloads sit in the Attachments dictionary keyed by id, and that id
 * is both the manifest's cid reference and the MIME part id. Payloads are encrypted before
 * signing, so a signature covers the encrypted streams.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.Linq;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.X509;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using schemas.xmlsoap.org.soap.envelope;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// Outside subclasses, instances come only from the static factories because the constructor is
    /// protected. Each instance builds one message, filling its Envelope, Attachments, Manifests
    /// and header element members step by step.
    /// </summary>
    public class EbXmlCreator : EbXmlBase
    {
        #region Constructors

        /// <summary>
        /// Starts an empty SOAP envelope with a Header and a Body. It declares the SOAP, eb and
        /// xlink prefixes on the root element so the serialized XML uses them for the envelope,
        /// ebXML header and xlink namespaces.
        /// </summary>
        protected EbXmlCreator(ILog log)
            : base(log)
        {
            Envelope = new schemas.xmlsoap.org.soap.envelope.Envelope();
            Envelope.Untyped.Add(new XAttribute(XNamespace.Xmlns + "SOAP", "http://schemas.xmlsoap.org/soap/envelope/"));
            Envelope.Untyped.Add(new XAttribute(XNamespace.Xmlns + "eb", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
            Envelope.Untyped.Add(new XAttribute(XNamespace.Xmlns + "xlink", "http://www.w3.org/1999/xlink"));
            Envelope.Header = new Header();
            Envelope.Body = new Body();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Create an ebxml acknowledgment based on the incoming message.
        /// </summary>
        /// <returns>The ack.</returns>
        public static MimeMessage CreateAcknowledgment(string ebXmlMessageId, EbXmlParser incomingEbXml, DateTime incomingReceiveTime, MimeRecipient from, MimeRecipient to, bool signAck,
            X509Certificate2 recipientCert, X509Certificate2 senderCertForSigning,
            IEnvelopeOverrides overrides, ILog log, out ByteArrayStream envelopeStream)
        {
            // The parsed header of the message being acknowledged; its ids, roles and party ids
            // are mirrored into the reply header.
            EbXmlEnvelopeIncoming incoming = incomingEbXml.EbXmlEnvelopeInfo;

            // Create a new ebxml stream.
            var ebXml = new EbXmlCreator(log);
            // The reply reuses the incoming CPA and conversation ids with the sender and receiver
            // sides swapped.
            ebXml.SetMessageHeaderForAcknowledgement(ebXmlMessageId, incoming, overrides);

            // Add the ack element
            ebXml.SetAcknowledgement(incoming, incomingEbXml.Signature, incomingReceiveTime);

            // Create a mime message
            return ebXml.CreateSOAPWithAttachments("ebXml Acknowledgement", from, to, signAck, false, recipientCert, senderCertForSigning, overrides, out envelopeStream);
        }

        /// <summary>
        /// Convenience overload that passes null for from and to. The full overload then takes the
        /// reply addresses from the original envelope, with sender and recipient reversed.
        /// </summary>
        public static MimeMessage CreateErrorList(string ebXmlMessageId, IEnvelopedMessage originalEnvelope, IList<EbXmlError> errorList,
            IEnvelopeOverrides overrides, ILog log, out ByteArrayStream envelopeStream)
        {
            return CreateErrorList(ebXmlMessageId, originalEnvelope, errorList, null, null, overrides, log, out envelopeStream);
        }

        public static MimeMessage CreateSOAPFault(IEnvelopedMessage originalEnvelope, SOAPFault soapFault,
            IEnvelopeOverrides overrides, ILog log, out ByteArrayStream envelopeStream)
        {
            var ebXml = new EbXmlCreator(log);

            ebXml.SetSOAPFault(soapFault);

            // The fault goes back the way the original came: the original's first recipient
            // becomes the sender, and the original's sender becomes the recipient.
            MimeRecipient from = GetRecipient(originalEnvelope);
            MimeRecipient to = GetSender(originalEnvelope);
            // Sent unsigned and unencrypted, so no certificates are passed.
            return ebXml.CreateSOAPWithAttachments("SOAP Fault", from, to, false, false, null, null, overrides, out envelopeStream);
        }

        /// <summary>
        /// Create an ebxml message containing one or more payloads.
        /// If the CPA requires it, the message will be encrypted and/or signed. Encryption and digital signature is
        /// configured by the settings in the PCA provided by the postoffice supplier.
        /// </summary>
        /// <param name="attachments">Key is a unique id and will be used to reference the payload. Value is the stream with the payload.</param>
        /// <param name="signEnvelope">Overrides the CPA flag DigitalSignatureIncoming/DigitalSignatureOutgoing</param>
        /// <param name="encryptPayload">Overrides the CPA flag Encrypted</param>
        public static MimeMessage CreateMessageWithAttachments(string subject, EbXmlEnvelopeOutgoing ebXmlMessageHeader, Dictionary<string, System.IO.Stream> attachments,
            MimeRecipient from, MimeRecipient to, bool signEnvelope, bool encryptPayload, X509Certificate2 recipientCertForEncryption, X509Certificate2 senderCertForSigning,
            IEnvelopeOverrides overrides, ILog log)
        {
            // Null and empty dictionaries are rejected before any envelope work starts.
            if (attachments == null || attachments.Count == 0)
            {
                throw new Exception("Cannot create an ebXml message because the list with attachments was empty.");
            }

            var ebXml = new EbXmlCreator(log);
            ebXml.SetMessageHeader(ebXmlMessageHeader, overrides);

            // Add the attachments.
            foreach (var kvp in attachments)
            {
                // Each key becomes a manifest reference and later the MIME part id.
                ebXml.AddAttachment(kvp.Key, kvp.Value);
            }

            // A null subject falls back to a fixed text; an empty string is kept as given.
            if (subject == null)
            {
                subject = "ebXml Envelope with attachments";
            }

            // Create mime message
            ByteArrayStream envelopeStream;
            // The serialized envelope stream is produced here but is not handed back to the
            // caller.
            return ebXml.CreateSOAPWithAttachments(subject, from, to, signEnvelope, encryptPayload, recipientCertForEncryption, senderCertForSigning, overrides, out envelopeStream);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Reads the original's ebXML header and builds an error-list reply whose Action and
        /// Service depend on the worst error level in the list.
        /// </summary>
        public static MimeMessage CreateErrorList(string ebXmlMessageId, IEnvelopedMessage originalEnvelope, IList<EbXmlError> errorList, MimeRecipient from, MimeRecipient to,
            IEnvelopeOverrides overrides, ILog log, out ByteArrayStream envelopeStream)
        {
            log.Info("Starting to generate error list.");

            // Parse the ebxml header
            EbXmlEnvelopeIncoming incoming = EbXmlParser.GetIncomingEnvelopeNoValidation(originalEnvelope, log);

            // Create a new ebxml stream.
            var ebXml = new EbXmlCreator(log);

            // Computed here to choose the header's Action and Service; SetErrorList computes it
            // again for the highestSeverity attribute.
            enumEbXmlErrorLevel highestSeverity = GetHighestSeverity(errorList);

            ebXml.SetMessageHeaderForErrorList(ebXmlMessageId, incoming, highestSeverity, overrides);
            ebXml.SetErrorList(errorList);

            // A null from or to defaults to the original message's addresses reversed; non-null
            // values are used as they are.
            if (from == null)
            {
                from = GetRecipient(originalEnvelope);
            }

            if (to == null)
            {
                to = GetSender(originalEnvelope);                
            }

            // Error lists go out unsigned, unencrypted and without payloads.
            MimeMessage msg = ebXml.CreateSOAPWithAttachments("ebXml ErrorList", from, to, false, false, null, null, overrides, out envelopeStream);
            // from and to are non-null here, because the defaults above either return a recipient
            // or throw.
            log.Info(string.Format("Successfully generated an error list with sender ({0}) and recipient ({1}).", from.Address, to.Address));

            return msg;
        }

        /// <summary>
        /// Remove parties in the message header that describe certificates.
        /// </summary>
        protected static void RemoveCertRelatedPartyIds(IList<EbXmlIdent> partyIds)
        {
            // Walks backwards so RemoveAt does not shift items not yet visited; walking forward
            // would skip the element right after each removal.
            for (int i = partyIds.Count - 1; i >= 0; i--)
            {
                var e = partyIds[i];
                // TypeId is compared in lower case, so "DN" and "CommonName" are removed too; a
                // null TypeId throws NullReferenceException here.
                switch (e.TypeId.ToLower())
                {
                    case "dn":
                    case "commonname":
                        partyIds.RemoveAt(i);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors the incoming header into a reply. Our receiver role and party ids become our
        /// sender values, and their sender values become their receiver values. CPA and
        /// conversation ids carry over, while Action, Service, ServiceType and the reference id are
        /// left for the caller.
        /// </summary>
        protected static EbXmlEnvelopeOutgoing CreateOutgoingEnvelopeFromIncoming(string ebXmlMessageId, EbXmlEnvelopeIncoming incoming)
        {
            var p = new EbXmlEnvelopeOutgoing
                        {
                            EbXmlMessageId = ebXmlMessageId,
                            CpaId = incoming.CpaId,
                            EbXmlConversationId = incoming.EbXmlConversationId,

                            OurSenderRole = incoming.OurReceiverRole,
                            TheirReceiverRole = incoming.TheirSenderRole,

                            OurSenderPartyIds = incoming.OurReceiverPartyIds,
                            TheirReceiverPartyIds = incoming.TheirSenderPartyIds,
                        };

            return p;
        }

        /// <summary>
        /// The acknowledgment header has no ServiceType and no RefToMessageId in MessageData. The
        /// acknowledged message id is carried instead by the Acknowledgment element that
        /// SetAcknowledgement adds.
        /// </summary>
        protected void SetMessageHeaderForAcknowledgement(string ebXmlMessageId, EbXmlEnvelopeIncoming incoming, IEnvelopeOverrides overrides)
        {
            EbXmlEnvelopeOutgoing outgoing = CreateOutgoingEnvelopeFromIncoming(ebXmlMessageId, incoming);

            outgoing.Action = AckAction;
            outgoing.Service = AckService;
            outgoing.ServiceType = null;
            outgoing.RefToEbXmlMessageId = null;

            SetMessageHeader(outgoing, overrides);
        }

        protected void SetMessageHeaderForErrorList(string ebXmlMessageId, EbXmlEnvelopeIncoming incoming, enumEbXmlErrorLevel highestSeverity, IEnvelopeOverrides overrides)
        {
            EbXmlEnvelopeOutgoing outgoing = CreateOutgoingEnvelopeFromIncoming(ebXmlMessageId, incoming);
            // GetHighestSeverity returns only Warning or Error, so the default branch is reached
            // only when a caller passes another level directly.
            switch (highestSeverity)
            {
                // With warnings only, the reply keeps the original Action, Service and
                // ServiceType.
                case enumEbXmlErrorLevel.Warning:
                    outgoing.Action = incoming.Action;
                    outgoing.Service = incoming.Service;
                    outgoing.ServiceType = incoming.ServiceType;
                    break;

                // Any Error switches to the error Action on the acknowledgment Service.
                // ServiceType stays unset because CreateOutgoingEnvelopeFromIncoming does not fill
                // it.
                case enumEbXmlErrorLevel.Error:
                    outgoing.Action = ErrorAction;
                    outgoing.Service = AckService;
                    break;

                default: 
                    throw new ArgumentOutOfRangeException("Unknown ebxml error level (" + highestSeverity + ")");
            }

            // Both severity cases point back to the incoming message id.
            outgoing.RefToEbXmlMessageId = incoming.EbXmlMessageId;

            SetMessageHeader(outgoing, overrides);            
        }

        /// <summary>
        /// Turns the prepared envelope into a MIME message. It adds certificate-derived party ids
        /// to To and From, encrypts and signs if asked, then serializes and validates the envelope.
        /// The envelope becomes the first MIME part, followed by one part per payload. The
        /// serialized envelope is also returned through envelopeStream.
        /// </summary>
        protected MimeMessage CreateSOAPWithAttachments(string subject, MimeRecipient from, MimeRecipient to,
            bool signEnvelope, bool encryptPayload, X509Certificate2 recipientCertForEncryption, X509Certificate2 senderCertForSigning,
            IEnvelopeOverrides overrides, out ByteArrayStream envelopeStream)
        {
            var attachmentsToAdd = new ObservableCollection<MimeAttachment>();
            var encryptedAttachments = new Dictionary<string, System.IO.Stream>();

            // Works on a clone so the party ids and signature added below stay out of this
            // instance's Envelope. A second call on the same instance would otherwise stack them
            // up again.
            Envelope env = (Envelope)Envelope.Clone();

            www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader messageHeader = null;
            // The header element is matched by both namespace and local name. It is absent when no
            // SetMessageHeader call ran before this method.
            foreach (XElement ox in env.Header.Any)
            {
                if (ox.Name.NamespaceName == "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"
                    && ox.Name.LocalName == "MessageHeader")
                {
                    messageHeader = (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader)ox;
                    break;
                }
            }

            if (messageHeader == null)
            {
                throw new Exception("MessageHeader dissapeared after cloning the envelope.");
            }

            // A minimal header description holding only Service and Action. It is all the override
            // hooks below receive about the message besides the certificate.
            EbXmlEnvelopeOutgoing p = new EbXmlEnvelopeOutgoing();
            if (messageHeader.Service != null)
            {
                p.Service = messageHeader.Service.TypedValue;
            }
            if (messageHeader.Action != null)
            {
                p.Action = messageHeader.Action.TypedValue;
            }


            // MessageHeader: add recipients

            if (recipientCertForEncryption != null)
            {
                string dnType;
                string dnValue;
                // The override picks the party-id type and value taken from the recipient
                // certificate; a null or empty value leaves that party id out.
                overrides.GetDN(p, recipientCertForEncryption, out dnType, out dnValue);
                string cnType;
                string cnValue;
                overrides.GetCN(p, recipientCertForEncryption, out cnType, out cnValue);

                if (!String.IsNullOrEmpty(dnValue))
                {
                    EbXmlIdent ident = new EbXmlIdent { TypeId = dnType, Ident = dnValue };
                    messageHeader.To.PartyId.Add(new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId { type = ident.TypeId, TypedValue = ident.Ident });
                }
                if (!String.IsNullOrEmpty(cnValue))
                {
                    EbXmlIdent ident = new EbXmlIdent { TypeId = cnType, Ident = cnValue };
                    messageHeader.To.PartyId.Add(new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId { type = ident.TypeId, TypedValue = ident.Ident });
                }
            }

            // Encrypt the payload, if required by the CPA
            if (encryptPayload)
            {
                log.Info("Will encrypt the ebXml payload.");

                // Checked only when encryption is on; without encryption, a null recipient
                // certificate just means no DN/CN party ids were added above.
                if (recipientCertForEncryption == null)
                {
                    throw new Exception("Unable to encrypt. No certificate for the recipient was provided.");
                }

                log.Info(string.Format("Using the following certificate for encryption ({0}).", Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetDisplayString(recipientCertForEncryption)));

                // Each payload is encrypted separately under the id it was added with, so manifest
                // references and MIME parts still line up.
                foreach (var kvp in Attachments)
                {
                    encryptedAttachments.Add(kvp.Key, Encrypt(kvp.Key, recipientCertForEncryption));
                }
                
                log.Info("Successfully encrypted the ebXml payload.");
            }
            else
            {
                log.Info("Encryption is disabled in this CPA. Will not encrypt the ebXml payload.");

                // Without encryption the plaintext dictionary itself is used, so signing and the
                // MIME parts below read the original payload streams.
                encryptedAttachments = Attachments;
            }


            // Set header with sender

            if (senderCertForSigning != null)
            {
                string dnType;
                string dnValue;
                // Same DN/CN lookup as for the recipient, but added to From. It runs before
                // signing, so the signature covers these party ids.
                overrides.GetDN(p, senderCertForSigning, out dnType, out dnValue);
                string cnType;
                string cnValue;
                overrides.GetCN(p, senderCertForSigning, out cnType, out cnValue);

                if (!String.IsNullOrEmpty(dnValue))
                {
                    EbXmlIdent ident = new EbXmlIdent { TypeId = dnType, Ident = dnValue };
                    messageHeader.From.PartyId.Add(new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId { type = ident.TypeId, TypedValue = ident.Ident });
                }
                if (!String.IsNullOrEmpty(cnValue))
                {
                    EbXmlIdent ident = new EbXmlIdent { TypeId = cnType, Ident = cnValue };
                    messageHeader.From.PartyId.Add(new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId { type = ident.TypeId, TypedValue = ident.Ident });
                }
            }


            if (signEnvelope)
            {
                log.Info("Will sign the ebXml envelope and payloads.");

                if (senderCertForSigning == null)
                {
                    throw new Exception("Unable to sign the ebxml envelope and payload. No certificate for the message sender was provided.");
                }

                log.Info(string.Format("Using the following certificate for the signature ({0}).", Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.GetDisplayString(senderCertForSigning)));
                // Signs the clone, including its added party ids, together with the possibly
                // encrypted payload streams. Header changes made after this point would not be
                // covered by the signature.
                www.w3.org.Item2000.Item09.xmldsig.Signature signature = Sign(env, encryptedAttachments, senderCertForSigning);
                // Appended after MessageHeader and any ErrorList, Acknowledgment or AckRequested
                // element already in the clone, so it becomes the last header child.
                env.Header.Untyped.Add(signature.Untyped);

                log.Info("Successfully signed the ebXml envelope and payloads.");
            }
            else
            {
                log.Info("Digital signature is disabled in this CPA. Will not sign the ebXml envelope and payloads.");
            }

            // Add the header + body

            envelopeStream = XMLHelper.SerializeByteArray(env.Untyped);

            // The serialized bytes go through EbXmlBase.ValidateEbXmlEnvelope before any MIME part
            // is made from them.
            EbXmlBase.ValidateEbXmlEnvelope(envelopeStream);

            // The ebXML MessageId is both the id of the envelope part and msg.Start, which marks
            // the envelope as the root part.
            string headerId = messageHeader.MessageData.MessageId.TypedValue;

            var mimeMessageStream = new MimeAttachment(headerId, enumContentType.XML, envelopeStream);
            attachmentsToAdd.Add(mimeMessageStream);

            // Payload parts follow the envelope in the dictionary's enumeration order, each under
            // the id that the manifest references as cid:id.
            foreach (var kvp in encryptedAttachments)
            {
                var encryptedAttachment = new MimeAttachment(kvp.Key, enumContentType.PKCS7, kvp.Value);
                attachmentsToAdd.Add(encryptedAttachment);
            }

            var msg = new MimeMessage(subject, from, to, attachmentsToAdd);

            // ebXML messaging over SOAP expects the SOAPAction value "ebXML", quotes included.
            msg.SOAPAction = "\"ebXML\"";
            msg.Start = headerId;

            return msg;
        }

        /// <summary>
        /// Add a payload to the message.
        /// </summary>
        protected void AddAttachment(string id, System.IO.Stream attachment)
        {
            // Ids must be unique because each one names both a manifest reference and a MIME part.
            if (Attachments.ContainsKey(id))
            {
                throw new Exception(string.Format("Cannot add two attachments with the same id ({0})", id));
            }

            // The first payload creates the single manifest and appends it to the body; later
            // payloads only add references to Manifests[0].
            if (Manifests.Count == 0)
            {
                // Create a manifest.
                var manifest = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Manifest();
                manifest.version = "2.0";
                Manifests.Add(manifest);

                // Add it to the body.
                Envelope.Body.Untyped.Add(manifest.Untyped);

                manifest.Reference = new List<www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference>();
            }

            // Add a reference with the id to the manifest.
            var r = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference();
            // The cid: scheme points the reference at the MIME part that CreateSOAPWithAttachments
            // keys with the same id. An id that does not form a valid URI makes the Uri
            // constructor throw.
            r.href = new Uri("cid:" + id);
            Manifests[0].Reference.Add(r);

            // Add the payload
            Attachments.Add(id, attachment);
        }

        /// <summary>
        /// Sign the message using the sender's certificate.
        /// </summary>
        /// <param name="encryptedAttachments">The encrypted stream are sent to the message signer so it can include them in the signature.</param>
        protected static www.w3.org.Item2000.Item09.xmldsig.Signature Sign(Envelope envelope, Dictionary<string, System.IO.Stream> encryptedAttachments, X509Certificate2 senderCertForSigning)
        {
            // Create a signature based on the incoming envelope.
            using (var xDsig = new XmlDSigHandler())
            {
                // The handler receives the serialized envelope plus the payload streams and
                // returns a complete signed document; only its Signature element is lifted out.
                System.IO.MemoryStream signedResult = xDsig.CreateSignature(XMLHelper.Serialize(envelope.Untyped), encryptedAttachments, senderCertForSigning);

                using (XmlReader reader = XmlReader.Create(signedResult))
                {
                    // Reloaded through the generated XRoot so the signature comes back as the
                    // typed element that the caller appends to its own header.
                    var xEnvelope = www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.XRoot.Load(reader);
                    return xEnvelope.Signature;
                }
            }
        }

        /// <summary>
        /// Encrypts one stored payload for the recipient certificate and returns a new stream; the
        /// stored plaintext entry stays in Attachments.
        /// </summary>
        protected System.IO.Stream Encrypt(string referenceId, X509Certificate2 recipientCertForEncryption)
        {
            if (Attachments.ContainsKey(referenceId) == false)
            {
                throw new Exception(string.Format("No attachment with requested id exists ({0}).", referenceId));
            }

            var o = Attachments[referenceId];

            // If the stream is considered long, we will resort to using Bounty Castle because 
            // Bounty has kinda better support for streaming. Under Mono, EnvelopedCms wraps the
            // content in an extra OCTET STRING that other CMS readers keep, so Bouncy Castle is used.
            if (StreamHelper.IsLongStream(o) || Type.GetType("Mono.Runtime") != null)
            {
                log.Info("Message is considered to be long and will be encrypted using Bouncy Castle for streaming support.");

                Org.BouncyCastle.X509.X509Certificate bcCertificate = Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1.CertificateHelper.ConvertToBC(recipientCertForEncryption);

                System.IO.Stream sMessageAfterEncryption;

                // DesEde3Cbc is Bouncy Castle's identifier for Triple DES in CBC mode.
                string sEncryptionAlgorithm = CmsEnvelopedGenerator.DesEde3Cbc;
                // The output stream comes from StreamHelper.GetSafeStream, sized from the
                // plaintext length.
                sMessageAfterEncryption = StreamHelper.GetSafeStream(o.Length);
             
                var edGen = new CmsEnvelopedDataStreamGenerator();

                // Key transport to the certificate's public key means only the holder of the
                // matching private key can unwrap the content key.
                edGen.AddKeyTransRecipient(bcCertificate);

                System.IO.Stream encryptStream = edGen.Open(sMessageAfterEncryption, sEncryptionAlgorithm);

                // Plaintext written into the generator stream is encrypted into
                // sMessageAfterEncryption as it goes.
                StreamHelper.CopyTo(o, encryptStream);

                encryptStream.Flush();
                // Closing the generator stream writes the closing CMS structure; the output is
                // incomplete before this.
                encryptStream.Close();

                // Rewound so later signing and MIME encoding read the whole ciphertext from the
                // start.
                sMessageAfterEncryption.Position = 0;

                return sMessageAfterEncryption;

            }
            else // Not a long stream, so we will use the fast .net encrypt api. This is because the .net api does not have 
                // streaming support.
            {
                log.Info("Message is not considered to be long and will use the .Net framework's crypto API to do the encryption.");

                // This path reads the entire payload into a byte array before encrypting.
                byte[] buf = ByteArrayStream.ReadFromStream(o).GetBuffer();

                var content = new System.Security.Cryptography.Pkcs.ContentInfo(buf);
                // The recipient is identified inside the CMS structure by the certificate's issuer
                // and serial number.
                var recipient = new System.Security.Cryptography.Pkcs.CmsRecipient(System.Security.Cryptography.Pkcs.SubjectIdentifierType.IssuerAndSerialNumber, recipientCertForEncryption);

                var enveloped = new System.Security.Cryptography.Pkcs.EnvelopedCms(content);
                enveloped.Encrypt(recipient);

                // Encode returns the encoded CMS enveloped message, which is wrapped in a new
                // stream for the MIME part.
                return new ByteArrayStream(enveloped.Encode());
            }
        }

        protected void SetErrorList(IList<EbXmlError> errorList)
        {
            // An empty list is rejected; a null list throws NullReferenceException on this check.
            if (errorList.Count == 0)
            {
                throw new Exception("Unable to set error list. The provided list of errors was empty.");
            }

            ErrorList = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ErrorList();
            // Appended after MessageHeader, since the error-list factory runs
            // SetMessageHeaderForErrorList first.
            Envelope.Header.Untyped.Add(ErrorList.Untyped);

            ErrorList.mustUnderstand = true;
            ErrorList.version = "2.0";

            enumEbXmlErrorLevel highestSeverity = GetHighestSeverity(errorList);

            foreach (var ebXmlError in errorList)
            {
                var e = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Error();
                e.errorCode = ebXmlError.Code;
                // The enum name becomes the severity text; for example, level Error gives "Error".
                e.severity = ebXmlError.Level.ToString();
                // Every error uses the same fixed ebXML message-service error code context.
                e.codeContext = new Uri("urn:oasis:names:tc:ebxml-msg:service:errors");
                if (!string.IsNullOrEmpty(ebXmlError.Description))
                {
                    e.Description = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Description { lang = "en-US", TypedValue = ebXmlError.Description };
                }
                e.location = ebXmlError.Location;

                ErrorList.Error.Add(e);

                log.Info(string.Format("Added error element to error list. Error code ({0}), severity ({1}), location ({2}), description({3}).", e.errorCode, e.severity, e.location, ebXmlError.Description));
            }

            // Set after the loop from the whole list; for example, levels Warning, Error, Warning
            // give "Error".
            ErrorList.highestSeverity = highestSeverity.ToString();
        }

        protected void SetSOAPFault(SOAPFault soapFault)
        {
            if (soapFault == null)
            {
                throw new Exception("Unable to set SOAP Fault. The provided object was null.");
            }

            // The Fault element goes into the body, not the header.
            SOAPFault = new Fault();
            Envelope.Body.Untyped.Add(SOAPFault.Untyped);

            // The fault code is Client whatever the input; only the fault string comes from
            // soapFault.
            SOAPFault.faultcode = new XmlQualifiedName("Client");
            SOAPFault.faultstring = soapFault.FaultString;
        }

        /// <summary>
        /// Builds the ebXML MessageHeader from h and appends it to the envelope header, plus an
        /// AckRequested element when h asks for one. CpaId, EbXmlConversationId, Service, Action
        /// and EbXmlMessageId are required, and each throws when null or empty.
        /// </summary>
        protected void SetMessageHeader(EbXmlEnvelopeOutgoing h, IEnvelopeOverrides overrides)
        {
            MessageHeader = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader();
            Envelope.Header.Untyped.Add(MessageHeader.Untyped);

            MessageHeader.mustUnderstand = true;
            MessageHeader.version = "2.0";

            // From party
            MessageHeader.From = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.From();

            // Override from PartyId's made to fix violations of spec.
            RemoveCertRelatedPartyIds(h.OurSenderPartyIds);
            System.Collections.Generic.List<EbXmlIdent> fromPartyIds;
            // Certificate party ids are first stripped from h's own list in place, so the caller's
            // object loses its DN and CommonName entries. The override then translates what is
            // left, and only the translated list is written.
            overrides.TranslatePartyIds(h, h.OurSenderPartyIds, out fromPartyIds);

            // From partyids
            foreach (EbXmlIdent i in fromPartyIds)
            {
                MessageHeader.From.PartyId.Add(
                    new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId { type = i.TypeId, TypedValue = i.Ident});
            }            

            if (string.IsNullOrEmpty(h.OurSenderRole) == false)
            {
                MessageHeader.From.Role = h.OurSenderRole;
            }

            // To party

            MessageHeader.To = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.To();

            // Override from PartyId's made to fix violations of spec.
            // Remove cert parties
            RemoveCertRelatedPartyIds(h.TheirReceiverPartyIds);
            System.Collections.Generic.List<EbXmlIdent> toPartyIds;
            // The receiver side gets the same treatment. Receiver DN and CN ids can come back
            // later only from the recipient certificate in CreateSOAPWithAttachments.
            overrides.TranslatePartyIds(h, h.TheirReceiverPartyIds, out toPartyIds);

            // To partyids
            foreach (EbXmlIdent i in toPartyIds)
            {
                MessageHeader.To.PartyId.Add(
                    new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId{type = i.TypeId, TypedValue = i.Ident});
            }

            if (string.IsNullOrEmpty(h.TheirReceiverRole) == false)
            {
                MessageHeader.To.Role = h.TheirReceiverRole;
            }

            // Cpa information
            if (string.IsNullOrEmpty(h.CpaId))
            {
                throw new Exception("Unable to create ebxml message header. Missing required information (CpaId).");
            }
            MessageHeader.CPAId = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.CPAId { TypedValue = h.CpaId };

            // Conversation information
            if (string.IsNullOrEmpty(h.EbXmlConversationId))
            {
                throw new Exception("Unable to create ebxml message header. Missing required information (EbXmlConversationId).");
            }

            MessageHeader.ConversationId = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ConversationId { TypedValue = h.EbXmlConversationId };

            if (string.IsNullOrEmpty(h.Service))
            {
                throw new Exception("Unable to create ebxml message header. Missing required information (Service).");
            }

            MessageHeader.Service = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Service { TypedValue = h.Service };

            if (string.IsNullOrEmpty(h.ServiceType) == false)
            {
                MessageHeader.Service.type = h.ServiceType;
            }

            if (string.IsNullOrEmpty(h.Action))
            {
                throw new Exception("Unable to create ebxml message header. Missing required information (Action).");
            }
            MessageHeader.Action = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Action { TypedValue = h.Action };

            // Message data
            MessageHeader.MessageData = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageData();
            if (string.IsNullOrEmpty(h.EbXmlMessageId))
            {
                throw new Exception("Unable to create ebxml message header. Missing required information (EbXmlMessageId).");
            }
            MessageHeader.MessageData.MessageId = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageId { TypedValue = h.EbXmlMessageId };
            // The timestamp records when the header was built, in UTC, not when the message is
            // sent.
            MessageHeader.MessageData.Timestamp = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Timestamp { TypedValue = DateTime.UtcNow };

            if (string.IsNullOrEmpty(h.RefToEbXmlMessageId) == false)
            {
                MessageHeader.MessageData.RefToMessageId = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.RefToMessageId { TypedValue = h.RefToEbXmlMessageId };
            }

            // Duplicate elimination
            if (h.EnableDuplicateElimination)
            {
                // An empty DuplicateElimination element is itself the flag.
                MessageHeader.DuplicateElimination = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.DuplicateElimination();
            }

            if (h.RequestAcknowledgement)
            {
                // AckRequested is a separate header element after MessageHeader, addressed to the
                // receiving message service handler through the toPartyMSH actor.
                AckRequested = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.AckRequested();
                Envelope.Header.Untyped.Add(AckRequested.Untyped);

                AckRequested.mustUnderstand = true;
                AckRequested.version = "2.0";
                AckRequested.actor = new Uri("urn:oasis:names:tc:ebxml-msg:actor:toPartyMSH");

                // signed asks the receiver to return a signed acknowledgment.
                AckRequested.signed = h.RequestSignedAcknowledgement;
            }
        }

        /// <summary>
        /// Builds the Acknowledgment header element for an incoming message. Its timestamp is the
        /// given receive time, not the current time, and RefToMessageId is the incoming ebXML
        /// message id.
        /// </summary>
        protected void SetAcknowledgement(EbXmlEnvelopeIncoming incoming, www.w3.org.Item2000.Item09.xmldsig.Signature incomingSignature, DateTime incomingReceiveTime)
        {
            Acknowledgment = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Acknowledgment();
            Envelope.Header.Untyped.Add(Acknowledgment.Untyped);

            Acknowledgment.mustUnderstand = true;
            Acknowledgment.version = "2.0";
            Acknowledgment.actor = new Uri("urn:oasis:names:tc:ebxml-msg:actor:toPartyMSH");
            Acknowledgment.Timestamp = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Timestamp { TypedValue = incomingReceiveTime };
            Acknowledgment.RefToMessageId = new www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.RefToMessageId { TypedValue = incoming.EbXmlMessageId};

            // References are copied only when the incoming message had a signature with SignedInfo
            // references; otherwise the acknowledgment carries none.
            if (incomingSignature != null
                && incomingSignature.SignedInfo != null
                && incomingSignature.SignedInfo.Reference != null)
            {
                Acknowledgment.Reference = new List<www.w3.org.Item2000.Item09.xmldsig.Reference>();

                foreach (var existingReference in incomingSignature.SignedInfo.Reference)
                {
                    // Each reference, with its digest, is cloned so the acknowledgment gets its
                    // own elements and the incoming signature object is left as it is.
                    var newReference = (www.w3.org.Item2000.Item09.xmldsig.Reference)existingReference.Clone();
                    Acknowledgment.Reference.Add(newReference);
                }
            }
        }

        #endregion

        #region Static helper methods

        /// <summary>
        /// Starts at Warning and switches to Error on any error-level entry. An empty list yields
        /// Warning, and levels other than Error never raise the result.
        /// </summary>
        protected static enumEbXmlErrorLevel GetHighestSeverity(IList<EbXmlError> errorList)
        {
            enumEbXmlErrorLevel highestSeverity = enumEbXmlErrorLevel.Warning;
            foreach (var ebXmlError in errorList)
            {
                if (ebXmlError.Level == enumEbXmlErrorLevel.Error)
                {
                    highestSeverity = enumEbXmlErrorLevel.Error;
                }
            }

            return highestSeverity;
        }

        protected static MimeRecipient GetSender(IEnvelopedMessage originalEnvelope)
        {
            // The original sender becomes the recipient of the reply, so its address must be
            // non-empty.
            if (originalEnvelope.Sender == null || string.IsNullOrEmpty(originalEnvelope.Sender.Address))
            {
                throw new Exception("Unable to send ebxml error list receipt. No email address to put as recipient of receipt available.");
            }
            return originalEnvelope.Sender;
        }

        protected static MimeRecipient GetRecipient(IEnvelopedMessage originalEnvelope)
        {
            // The original's first recipient becomes the reply's sender; a null recipient or a
            // null address throws.
            if (originalEnvelope.FirstRecipient == null || originalEnvelope.FirstRecipient.Address == null)
            {
                throw new Exception("Unable to send ebxml error list receipt. No email address to put as sender of receipt available.");
            }
            return originalEnvelope.FirstRecipient;
        }

        #endregion

    }

}
