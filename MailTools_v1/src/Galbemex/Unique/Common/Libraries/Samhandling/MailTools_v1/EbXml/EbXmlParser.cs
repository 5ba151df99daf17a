/*
 * Parses an incoming ebXML message, delivered either as a MIME message or as a WexMessage, into
 * typed SOAP envelope objects and a summary EbXmlEnvelopeIncoming. The constructor picks the
 * envelope stream and attachments for the message type, then ParseEnvelope(bool) runs these steps
 * in order: strict schema validation, loading the typed envelope, splitting the SOAP body,
 * splitting the SOAP header (which ends by building the summary), and optional header checks. The
 * parsed state lives on this instance and its base (EnvelopeStream, Attachments, Manifests,
 * MessageHeader and so on), and the later calls read it. These calls are signature verification,
 * CMS decryption of attachments, attachment lookup by normalized content id, and conversion of
 * errors, faults and acknowledgments.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Org.BouncyCastle.Cms;
using Org.BouncyCastle.Crypto;
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd;
using www.w3.org.Item2000.Item09.xmldsig;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Reference = www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference;
using Manifest = www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Manifest;
using XRoot = www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.XRoot;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
	/// <summary>
	/// Encapsulates a ebXML envelope received in enveloped message format.
	/// The class include classes to unpack both MimeMessages and WexMessages.
	/// </summary>
	public class EbXmlParser : EbXmlBase
	{
		/// <summary>
		/// Set only when the SOAP header holds an xmldsig Signature element. It stays null for
		/// unsigned envelopes, which sets IsSigned to false and makes VerifySignature throw.
		/// </summary>
		private Signature _signature;
		/// <summary>
		/// Taken from the first certificate of the signature's first X509Data. It is null when
		/// either is missing or the bytes fail to load.
		/// </summary>
		private X509Certificate2 _signingCert;
		/// <summary>
		/// Holds the non-null URIs of the signature's SignedInfo references, in document order. It
		/// starts empty, so the Wex path can still run when there is no signature.
		/// </summary>
		private List<string> _references = new List<string>();
		/// <summary>
		/// Filled by ParseEnvelope() at the end of ParseSoapHeader. It stays null if the envelope
		/// has no SOAP header.
		/// </summary>
		private EbXmlEnvelopeIncoming _ebXmlEnvelopeInfo;
		/// <summary>
		/// Filled only on the MIME path, from the first recipient. It is null for Wex messages and
		/// for MIME messages with no recipients.
		/// </summary>
		private MimeRecipient _recipientAddress;
		private MimeRecipient _senderAddress;

		/// <summary>
		/// For Wex it is the message's envelope stream. For MIME it is the attachment picked by
		/// GetEnvelopeAndAttachments, or the first attachment as a fallback.
		/// </summary>
		public Stream EnvelopeStream { get; private set; }

		/// <summary>
		/// Passed in a enveloped mime message with ebxml envelope. Will validate both envelope xml and envelope header
		/// </summary>
		/// <param name="envelope"></param>
		/// <param name="log"></param>
		/// <returns></returns>
		public static EbXmlParser Parse(IEnvelopedMessage envelope, ILog log)
		{
			// Attachments are collected as well as the envelope, and header validation (signature
			// reference protocols and time to live) is switched on.
			return Parse(envelope, false, log);
		}

		/// <summary>
		/// Passed in a enveloped mime message with ebxml envelope. Will optionally parse the content of the attachments.
		/// </summary>
		/// <param name="envelope"></param>
		/// <param name="onlyHeader">set to true to not parse attachments</param>
		/// <param name="log"></param>
		/// <returns></returns>
		public static EbXmlParser Parse(IEnvelopedMessage envelope, bool onlyHeader, ILog log)
		{
			var result = new EbXmlParser(
				envelope,
				true, // ebxml envelope validation
				onlyHeader, // only header, no payload data
				log);
			return result;
		}

		public static EbXmlEnvelopeIncoming GetIncomingEnvelopeNoValidation(IEnvelopedMessage envelope, ILog log)
		{
			// This skips only ValidateHeader. The strict schema validation in ParseEnvelope still
			// runs, so an invalid envelope throws EbXmlSOAPFaultException here as well.
			var result = new EbXmlParser(
				envelope,
				false, // ebxml envelope validation
				true, // only header, no payload data
				log);
			return result.EbXmlEnvelopeInfo;
		}

		public static EbXmlEnvelopeOutgoing GetOutgoingEnvelopeNoValidation(IEnvelopedMessage envelope, ILog log)
		{
			var parser = new EbXmlParser(
				envelope,
				false, // ebxml envelope validation
				true, // only header, no payload data
				log);
			// Parsed the same way as GetIncomingEnvelopeNoValidation: only the header is read, and
			// no header validation is done.
			var incomingEnvelope = parser.EbXmlEnvelopeInfo;

			var result = new EbXmlEnvelopeOutgoing();
			Cloner.CopyCommonFields<EbXmlEnvelope>(result, incomingEnvelope);

			// The parsed From side becomes OurSender* and the To side becomes TheirReceiver*. The
			// party id lists are assigned by reference, so both envelopes share the same list
			// instances.
			result.OurSenderRole = incomingEnvelope.TheirSenderRole;
			result.TheirReceiverRole = incomingEnvelope.OurReceiverRole;

			result.OurSenderPartyIds = incomingEnvelope.TheirSenderPartyIds;
			result.TheirReceiverPartyIds = incomingEnvelope.OurReceiverPartyIds;
			return result;
		}

		/// <summary>
		/// Returns true when any attachment passes the ebXML schema check, trying the "start"
		/// attachment first. Any exception, such as a duplicate content id met before the envelope
		/// is found, gives false.
		/// </summary>
		public static bool HasValidEbXmlEnvelope(MimeMessage mime)
		{
			try
			{
				if (mime.Attachments == null || mime.Attachments.Count == 0)
					return false;

				Stream envelopeStream;
				Dictionary<string, Stream> attachments;
				// onlyHeader is true, so the scan stops as soon as an envelope is found, and the
				// collected attachments are discarded.
				GetEnvelopeAndAttachments(mime, null, true, out envelopeStream, out attachments);

				if (envelopeStream == null)
					return false;
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		protected EbXmlParser(
			IEnvelopedMessage envelopedMessage,
			bool validateHeader,
			bool onlyHeader,
			ILog log)
			: base(log)
		{
			// The `is` checks also match subclasses, so a type deriving from both message types
			// would take the MIME branch.
			if (envelopedMessage is MimeMessage)
			{
				ParseMimeMessage((MimeMessage)envelopedMessage, validateHeader, onlyHeader);
			}
			else if (envelopedMessage is WexMessage)
			{
				ParseWexMessage((WexMessage)envelopedMessage, validateHeader, onlyHeader);
			}
			else
			{
				throw new Exception(String.Format("Trying to EbXmlParse an unknown envelope type ({0}).",
					envelopedMessage.GetType()));
			}
		}

		private void ParseWexMessage(WexMessage wex, bool validateHeader, bool onlyHeader)
		{
			EnvelopeStream = wex.Envelope;
			// first we validate the envelope stream and then we parse it into an Envelope object (using both the deserilization format and xml-linq)
			// second, we validate the attachment data agains the soap body
			// third, we validate the soap header
			ParseEnvelope(validateHeader);
			if (!onlyHeader)
			{
				// The whole Wex payload becomes a single attachment. Its key comes from the
				// signature references, which is why ParseEnvelope must run first to fill
				// _references.
				Attachments = new Dictionary<string, Stream>();
				// the first non-empty reference in the signature is the one we connect the payload to
				string id = "";
				foreach (var reference in _references)
				{
					if (!String.IsNullOrEmpty(reference))
					{
						// For example, "cid:Part1@Host" becomes "Part1@Host" after the replace and
						// then "part1@host" after TrimContentId. With no signature or no non-empty
						// reference, the key stays "".
						id = TrimContentId(reference.Replace("cid:", ""));
						break;
					}
				}
				Attachments.Add(id, wex.Payload);

			}
		}

		private void ParseMimeMessage(MimeMessage mime, bool validateHeader, bool onlyHeader)
		{
			// At least one attachment is required, because SetEnvelopeAndAttachments may fall back
			// to Attachments[0].
			if (mime.Attachments == null || mime.Attachments.Count == 0)
			{
				throw new Exception("Unable to create ebxml handler, no attachments in mime envelope");
			}
			if (mime.Recipients != null && mime.Recipients.Count > 0)
			{
				_recipientAddress = mime.Recipients[0];
			}
			_senderAddress = mime.From;
			// This must come before ParseEnvelope, which validates and reads EnvelopeStream.
			SetEnvelopeAndAttachments(mime, onlyHeader);
			ParseEnvelope(validateHeader);
		}

		private void ParseEnvelope(bool validateHeader)
		{
			// Any validation failure surfaces as EbXmlSOAPFaultException before the typed load is
			// tried.
			ValidateEbXmlEnvelopeStrict(EnvelopeStream);
			XmlReader reader = XmlReader.Create(EnvelopeStream);
			XRoot root = XRoot.Load(reader);
			Envelope = root.Envelope;
			// The body is parsed before the header because ParseSoapHeader ends in
			// ParseEnvelope(), which reads Manifests.Count to set HasPayload.
			ParseSoapBody();
			ParseSoapHeader();
			if (validateHeader)
			{
				ValidateHeader();
			}
		}

		/// <summary>
		/// This method will foremost be used for outgoing messages, where we don't have the header available directly after parsing of the incoming message (where we just received a response)
		/// </summary>
		/// <returns></returns>
		public MimeRecipient RecipientAddress { get { return _recipientAddress; } }

		/// <summary>
		/// This method will foremost be used for outgoing messages, where we don't have the header available directly after parsing of the incoming message (where we just received a response)
		/// </summary>
		/// <returns></returns>
		public MimeRecipient SenderAddress { get { return _senderAddress; } }

		/// <summary>
		/// With no ErrorList or no Error entries, this returns an empty list and reports Warning as
		/// the highest severity.
		/// </summary>
		public List<EbXmlError> GetErrorList(out enumEbXmlErrorLevel highestSeverity)
		{
			List<EbXmlError> result = new List<EbXmlError>();
			if (ErrorList == null || ErrorList.Error == null)
			{
				highestSeverity = enumEbXmlErrorLevel.Warning;
				return result;
			}

			// Parsed case-insensitively from the attribute text. Enum.Parse throws
			// ArgumentException if the text names no enumEbXmlErrorLevel member.
			highestSeverity =
				(enumEbXmlErrorLevel)
					Enum.Parse(typeof(enumEbXmlErrorLevel), ErrorList.highestSeverity, true);

			foreach (var error in ErrorList.Error)
			{
				if (error != null)
				{
					var convertedError = new EbXmlError(error.errorCode);
					// When severity is absent, Level keeps whatever default the EbXmlError
					// constructor gives it.
					if (error.severity != null)
						convertedError.Level =
							(enumEbXmlErrorLevel)
								Enum.Parse(typeof(enumEbXmlErrorLevel), error.severity, true);

					convertedError.Description = error.Description != null ? error.Description.TypedValue : null;
					convertedError.Location = error.location;
					if (error.codeContext != null)
						convertedError.CodeContext = error.codeContext.ToString();

					result.Add(convertedError);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns null when the body held no Fault. Otherwise it copies the typed fault into a
		/// plain SOAPFault, leaving optional parts null when they are absent.
		/// </summary>
		public SOAPFault GetSOAPFault()
		{

			if (SOAPFault == null)
				return null;

			SOAPFault result = new SOAPFault();
			result.FaultCode = SOAPFault.faultcode != null ? SOAPFault.faultcode.Name : null;
			result.FaultString = SOAPFault.faultstring;
			result.FaultActor = SOAPFault.faultactor != null ? SOAPFault.faultactor.OriginalString : null;

			if (SOAPFault.detail != null && SOAPFault.detail.Any != null)
			{
				StringBuilder sb = new StringBuilder();
				// Each non-null detail element contributes its text value followed by a line
				// break. For example, details "a" and "b" give "a" and "b" on separate lines with
				// a trailing newline.
				foreach (XElement detail in SOAPFault.detail.Any)
				{
					if (detail != null)
					{
						sb.AppendLine(detail.Value);
					}
				}
				result.Detail = sb.ToString();

			}
			return result;
		}


		/// <summary>
		/// Returns null when the header had no Acknowledgment element. RefToMessageId and Timestamp
		/// keep their defaults when those children are missing.
		/// </summary>
		public EbXmlAcknowledgment GetAcknowledgment()
		{
			if (Acknowledgment == null)
				return null;

			var acknowledgment = new EbXmlAcknowledgment();

			if (Acknowledgment.RefToMessageId != null)
				acknowledgment.RefToMessageId = Acknowledgment.RefToMessageId.TypedValue;

			if (Acknowledgment.Timestamp != null)
				acknowledgment.Timestamp = Acknowledgment.Timestamp.TypedValue;

			return acknowledgment;
		}

		public void SetEnvelopeAndAttachments(MimeMessage mime, bool onlyHeader)
		{
			Stream envelopeStream;
			Dictionary<string, Stream> attachments;
			GetEnvelopeAndAttachments(mime, log, onlyHeader, out envelopeStream, out attachments);
			EnvelopeStream = envelopeStream;
			Attachments = attachments;

			// With no schema-valid candidate, the first attachment is used anyway, so that the
			// strict validation in ParseEnvelope reports the validator's reason in its SOAPFault
			// exception.
			if (EnvelopeStream == null)
			{
				// try to use the first attachment as envelope
				if (log != null)
					log.Warn("No valid ebxml envelope was found. We will try to parse the first MIME attachment as an ebxml envelope. This will probably fail, but we will hopefully get an error message from the xml validator to diagnose the problem. If the first attachment is not meant to be the ebxml envelope we will have to manually diagnose the problem after failure.");

				EnvelopeStream = mime.Attachments[0].GetAttachment();
			}

			// Length is read here, so the envelope stream must be seekable.
			if (EnvelopeStream.Length == 0)
			{
				throw new Exception("The attachment detected to be the ebxml envelope was empty.");
			}
		}

		/// <summary>
		/// The envelope is searched for first in the attachment named by the MIME "start"
		/// parameter, then in each attachment in order, and the first schema-valid one wins. Every
		/// attachment that has a content id is also stored under its normalized id, including the
		/// envelope itself.
		/// </summary>
		public static void GetEnvelopeAndAttachments(MimeMessage mime, ILog log, bool onlyHeader, out Stream envelopeStream, out Dictionary<string, Stream> attachments)
		{
			envelopeStream = null;
			attachments = new Dictionary<string, Stream>();

			if (!String.IsNullOrEmpty(mime.Start))
			{
				if (log != null)
					log.Info(String.Format("Found \"start\" parameter in MIME envelope with content id ({0}). Will check that attachment for a valid ebxml envelope.", mime.Start));
				var contentId = mime.Start;
				// A "start" attachment that is not a valid envelope is only logged. The loop below
				// still scans every attachment for one.
				var cidAttachment = mime.GetAttachment(contentId);

				var cidStream = cidAttachment.GetAttachment();
				if (IsEbXmlEnvelope(cidStream))
				{
					envelopeStream = cidStream;
					if (log != null)
						log.Info(String.Format("Attachment with content id ({0}) is a valid ebxml envelope. Will use that attachment as ebxml envelope.", cidAttachment.ContentId));
				}
				else
				{
					if (log != null)
						log.Info(String.Format("Attachment with content id ({0}) is NOT a valid ebxml envelope.", mime.Start));
				}
			}

			foreach (MimeAttachment mimeAttachment in mime.Attachments)
			{
				// With onlyHeader, attachments scanned before the envelope are still kept. For
				// example, with [payload, envelope], the payload is tested, fails and is stored,
				// then the envelope is found and stored, and the loop ends.
				if (onlyHeader && envelopeStream != null)
				{
					// only the envelope is needed, the attachments are skipped
					break;
				}

				var stream = mimeAttachment.GetAttachment();
				var isEbXml = false;
				// will find ebxml envelope, doesn't check if there are more than one candidate
				if (envelopeStream == null && IsEbXmlEnvelope(stream))
				{
					isEbXml = true;
					envelopeStream = stream;
					if (log != null)
						log.Info(String.Format("Attachment with content id ({0}) is a valid ebxml envelope. Will use that attachment as ebxml envelope.", mimeAttachment.ContentId));
				}

				// Keys are lower-cased with the angle brackets removed. Attachments without a
				// content id are dropped, and the warning is suppressed when the dropped one is
				// the envelope.
				string key = TrimContentId(mimeAttachment.ContentId);
				if (String.IsNullOrEmpty(key))
				{
					if (log != null && !isEbXml)
					{
						log.Warn("Received MIME attachment without content id. Discarding attachment.");
					}
				}
				else
				{
					// Duplicates are detected after normalization, so "<A@x>" and "a@x" collide
					// and throw.
					if (attachments.ContainsKey(key))
					{
						throw new Exception(String.Format("Tried to add mime attachments with identical content id ({0}).", key));
					}
					attachments.Add(key, stream);
				}
			}
		}

		/// <summary>
		/// A missing signature throws an EbXmlErrorListException with a SecurityFailure error
		/// located at the Envelope element. That throw sits outside the try, so it is not
		/// re-wrapped below.
		/// </summary>
		public bool VerifySignature(X509Certificate2 senderCert)
		{
			if (Signature == null)
			{
				EbXmlError error = new EbXmlError(enumEbXmlErrorCode.SecurityFailure, "Signature verification failed.", GetXElement(EbXmlEnvelopeObject.Envelope));
				throw new EbXmlErrorListException("Tried to verify the ebxml envelope's signature, but the envelope is not signed.", error);
			}

			try
			{
				using (XmlDSigHandler signHandler = new XmlDSigHandler())
				{
					if (EnvelopeStream == null)
						return false;
					Dictionary<string, Stream> atts = new Dictionary<string, Stream>();
					// Every attachment stream is rewound to position 0 first, because earlier
					// parsing or reads may have left it at its end.
					foreach (KeyValuePair<string, Stream> att in Attachments)
					{
						att.Value.Position = 0;
						atts.Add(att.Key, att.Value);
					}
					return signHandler.VerifySignature(EnvelopeStream, atts, senderCert);
				}
			}
			catch (Exception e)
			{
				// Any failure inside the try, including a null Attachments, becomes an
				// EbXmlErrorListException with SecurityFailure located at the Signature element.
				// The original exception is kept as the inner exception.
				EbXmlError error = new EbXmlError(enumEbXmlErrorCode.SecurityFailure, "Signature verification failed.", GetXElement(EbXmlEnvelopeObject.Signature));
				throw new EbXmlErrorListException(e.Message, error, e);
			}
		}

		/// <summary>
		/// Decrypts a CMS enveloped-data attachment with BouncyCastle, using the private key of the
		/// given certificate. It returns a new stream positioned at 0.
		/// </summary>
		public Stream DecryptAttachment(string attachmentId, X509Certificate2 recipientCertForDecryption)
		{
			if (recipientCertForDecryption == null)
			{
				throw new Exception("Unable to decrypt ebXml attachment, recipientCertForDecryption was null.");
			}
			try
			{
				// Reading PrivateKey can itself throw. The catch below turns that case, and the
				// missing-key case, into the same message.
				if (recipientCertForDecryption.PrivateKey == null)
				{
					throw new Exception(
						String.Format("Unable to decrypt ebXml attachment, no private key available on the certificate object ({0}).",
									  CertificateHelper.GetDisplayString(recipientCertForDecryption)));
				}
			}
			catch (Exception)
			{
				throw new Exception(
					String.Format("Unable to decrypt ebXml attachment, no private key available on the certificate object ({0}).",
								  CertificateHelper.GetDisplayString(recipientCertForDecryption)));
			}

			// The requested id is normalized the same way as the stored keys, so "<Part1@Host>"
			// finds "part1@host".
			attachmentId = TrimContentId(attachmentId);
			if (!Attachments.ContainsKey(attachmentId))
			{
				throw new Exception(String.Format("No attachment with requested id exists ({0}).", attachmentId));
			}

			string recipientDetails = "<No recipient information available in the envelope>";
			try
			{
				AsymmetricCipherKeyPair keyPair = BCHelper.GetKeyPair(recipientCertForDecryption.PrivateKey);
				var bcCert = Org.BouncyCastle.Security.DotNetUtilities.FromX509Certificate(recipientCertForDecryption);
				bool matched = false;
				Stream enc = Attachments[attachmentId];
				// The stored stream is rewound because the CMS parser reads from its current
				// position.
				enc.Position = 0;
				CmsEnvelopedDataParser envelopedDataParser = new CmsEnvelopedDataParser(enc);

				RecipientInformationStore recipientInformationStore = envelopedDataParser.GetRecipientInfos();
				ICollection recipientObjects = recipientInformationStore.GetRecipients();
				if (recipientObjects.Count == 0)
				{
					throw new Exception("No recipients found in the envelope. Unable to decrypt.");
				}

				StringBuilder sb = new StringBuilder();
				sb.AppendLine(String.Format("The enveloped message contains the following ({0}) recipient identifiers:", recipientObjects.Count));
				RecipientInformation recipient = null;
				// Every recipient is listed for diagnostics. Decryption uses the recipient matching
				// our certificate, or the first one if none matches.
				foreach (RecipientInformation recipObject in recipientObjects)
				{
					// The first recipient whose id matches our certificate is used, otherwise the
					// first recipient. For example, with [A, B] and a match on B, A is held as a
					// fallback and then replaced by B. With no match, A is used.
					if (!matched && recipObject.RecipientID != null && recipObject.RecipientID.Match(bcCert))
					{
						recipient = recipObject;
						matched = true;
					}
					else if (recipient == null)
					{
						recipient = recipObject;
					}
					if (recipObject.RecipientID != null)
					{
						string recipDetails = String.Format("Serial number of encryption certificate: {0}. The encryption certificate was issued by: {1}.",
							((Org.BouncyCastle.X509.Store.X509CertStoreSelector)(recipObject.RecipientID)).SerialNumber, ((Org.BouncyCastle.X509.Store.X509CertStoreSelector)(recipObject.RecipientID)).Issuer);

						sb.AppendLine(
							String.Format("   Recipient id type ({0}), recipient id value ({1})", "RecipientInformation", recipDetails));
					}
					else
					{
						sb.AppendLine("   <No recipient identifiers available on this recipient object>");
					}

					// The diagnostic text is refreshed on every pass, so if a later recipient
					// throws, the catch still reports the recipients listed so far.
					recipientDetails = sb.ToString();
				}
				if (recipient == null)
				{
					throw new Exception("No recipients found in the envelope. Unable to decrypt.");
				}
				// Only the chosen recipient's content is decrypted. When it is the fallback and
				// not a match, the key may not fit, and the failure ends in the catch below.
				var content = recipient.GetContentStream(keyPair.Private).ContentStream;
				var dec = StreamHelper.GetSafeStream(enc.Length);
				StreamHelper.CopyTo(content, dec);
				content.Close();
				dec.Position = 0;
				return dec;
			}
			catch (Exception e)
			{
				// Every failure inside the try becomes an EbXmlErrorListException with code
				// Unknown. Its message names the certificate used and the recipient ids found in
				// the envelope.
				EbXmlError error = new EbXmlError(enumEbXmlErrorCode.Unknown, "Failed to decrypt the payload.", null);
				var details = new StringBuilder();
				details.AppendLine("Failed to decrypt the payload.");
				details.AppendLine(String.Format("Used the following certificate when trying to decrypt ({0}). This certificate was issued by ({1}).", CertificateHelper.GetDisplayString(recipientCertForDecryption), CertificateHelper.GetIssuer(recipientCertForDecryption)));
				details.AppendLine(recipientDetails);
				throw new EbXmlErrorListException(details.ToString(), error, e);
			}
		}

		/// <summary>
		/// The list is rebuilt from Manifests on each access, in manifest and reference order. It
		/// does not consult Attachments, so a listed id may have no stored stream.
		/// </summary>
		public List<string> AttachmentIds
		{
			get
			{
				List<string> result = new List<string>();

				// Only manifest references with a path that can be parsed are listed. The returned
				// paths are lower-cased, as the attachment keys are.
				List<Reference> references = GetReferences(Manifests);

				foreach (Reference reference in references)
				{
					string protocol, path;
					if (GetReferencePath(reference.href, out protocol, out path))
					{
						result.Add(path);
					}
				}
				return result;
			}
		}

		public ByteArrayStream GetAttachment(string cid)
		{
			cid = TrimContentId(cid);
			// A missing id throws a plain Exception, not an EbXmlErrorListException.
			if (!Attachments.ContainsKey(cid))
			{
				throw new Exception(String.Format("Unable to get attachment with cid ({0}). No such cid exists in the message.", cid));
			}
			// The id is normalized like the stored keys: lowercase, with no angle brackets.
			return ByteArrayStream.ReadFromStream(Attachments[cid]);
		}

		public Signature Signature
		{
			get { return _signature; }
		}
		public X509Certificate2 SigningCert
		{
			get { return _signingCert; }
		}

		/// <summary>
		/// Maps an envelope part to the XML element used as the location of an EbXmlError. The
		/// optional AckRequested and Signature fall back to Envelope, and DuplicateElimination
		/// falls back to MessageHeader.
		/// </summary>
		public XElement GetXElement(EbXmlEnvelopeObject o)
		{
			switch (o)
			{
				case EbXmlEnvelopeObject.SignedAckRequested:
				case EbXmlEnvelopeObject.AckRequested:
				{
					if (AckRequested == null)
						return Envelope.Untyped;

					return AckRequested.Untyped;
				}
				case EbXmlEnvelopeObject.DuplicateElimination:
				{
					if (MessageHeader.DuplicateElimination == null)
						return MessageHeader.Untyped;

					return MessageHeader.DuplicateElimination.Untyped;
				}
				// Action, Service, SenderRole and ReceiverRole require MessageHeader and that
				// child element to be present, because no fallback is applied for them.
				case EbXmlEnvelopeObject.Action:
				{
					return MessageHeader.Action.Untyped;
				}
				case EbXmlEnvelopeObject.Service:
				{
					return MessageHeader.Service.Untyped;
				}
				case EbXmlEnvelopeObject.SenderRole:
				{
					return MessageHeader.From.Untyped;
				}
				case EbXmlEnvelopeObject.ReceiverRole:
				{
					return MessageHeader.To.Untyped;
				}
				case EbXmlEnvelopeObject.Signature:
				{
					if (Signature == null)
						return Envelope.Untyped;

					return Signature.Untyped;
				}
				case EbXmlEnvelopeObject.MessageHeader:
				{
					return MessageHeader.Untyped;
				}
				case EbXmlEnvelopeObject.Envelope:
				{
					return Envelope.Untyped;
				}
				default:
					throw new ArgumentOutOfRangeException(String.Format("Unknown EbXmlEnvelopeObject type ({0})", o));
			}
		}

		public EbXmlEnvelopeIncoming EbXmlEnvelopeInfo
		{
			get { return _ebXmlEnvelopeInfo; }
		}

		/// <summary>
		/// Builds the EbXmlEnvelopeInfo summary from the parsed header. It copies each optional
		/// field only when its element exists, so absent values keep the summary object's defaults.
		/// </summary>
		protected void ParseEnvelope()
		{
			if (MessageHeader == null)
			{
				EbXmlError error = new EbXmlError(enumEbXmlErrorCode.Unknown, "Unable to get EnvelopeInfo, MessageHeader was null.", Envelope.Untyped);
				throw new EbXmlErrorListException("Unable to get EnvelopeInfo, MessageHeader was null.", error);
			}

			_ebXmlEnvelopeInfo = new EbXmlEnvelopeIncoming();

			if (MessageHeader.MessageData != null)
			{
				if (MessageHeader.MessageData.MessageId != null)
					_ebXmlEnvelopeInfo.EbXmlMessageId = MessageHeader.MessageData.MessageId.TypedValue;
				if (MessageHeader.MessageData.RefToMessageId != null)
					_ebXmlEnvelopeInfo.RefToEbXmlMessageId = MessageHeader.MessageData.RefToMessageId.TypedValue;
			}

			if (MessageHeader.CPAId != null)
				_ebXmlEnvelopeInfo.CpaId = MessageHeader.CPAId.TypedValue;

			if (MessageHeader.Action != null)
				_ebXmlEnvelopeInfo.Action = MessageHeader.Action.TypedValue;

			if (MessageHeader.Service != null)
			{
				_ebXmlEnvelopeInfo.Service = MessageHeader.Service.TypedValue;
				_ebXmlEnvelopeInfo.ServiceType = MessageHeader.Service.type;
			}

			if (MessageHeader.ConversationId != null)
				_ebXmlEnvelopeInfo.EbXmlConversationId = MessageHeader.ConversationId.TypedValue;

			if (MessageHeader.DuplicateElimination != null)
				_ebXmlEnvelopeInfo.EnableDuplicateElimination = true;

			// AckRequested's signed flag turns on RequestSignedAcknowledgement only together with
			// RequestAcknowledgement.
			if (AckRequested != null)
			{
				_ebXmlEnvelopeInfo.RequestAcknowledgement = true;
				if (AckRequested.signed)
					_ebXmlEnvelopeInfo.RequestSignedAcknowledgement = true;
			}

			if (MessageHeader.From != null)
			{
				_ebXmlEnvelopeInfo.TheirSenderRole = MessageHeader.From.Role;
				if (MessageHeader.From.PartyId != null)
				{
					// Null party ids are skipped. Each one keeps its type attribute and its text
					// value.
					foreach (PartyId partyId in MessageHeader.From.PartyId)
					{
						if (partyId != null)
						{
							_ebXmlEnvelopeInfo.TheirSenderPartyIds.Add(new EbXmlIdent { TypeId = partyId.type, Ident = partyId.TypedValue });
						}
					}
				}
			}

			if (MessageHeader.To != null)
			{
				_ebXmlEnvelopeInfo.OurReceiverRole = MessageHeader.To.Role;
				if (MessageHeader.To.PartyId != null)
				{
					foreach (PartyId partyId in MessageHeader.To.PartyId)
					{
						if (partyId != null)
						{
							_ebXmlEnvelopeInfo.OurReceiverPartyIds.Add(new EbXmlIdent { TypeId = partyId.type, Ident = partyId.TypedValue });
						}
					}
				}
			}

			// Manifests is filled by ParseSoapBody, which therefore has to run before this method.
			_ebXmlEnvelopeInfo.HasPayload = Manifests.Count > 0 ? true : false;
			_ebXmlEnvelopeInfo.HasAcknowledgment = Acknowledgment == null ? false : true;
			_ebXmlEnvelopeInfo.IsSOAPFault = SOAPFault == null ? false : true;
			_ebXmlEnvelopeInfo.IsSigned = _signature == null ? false : true;
			if (ErrorList == null)
			{
				_ebXmlEnvelopeInfo.IsError = false;
			}
			else
			{
				// This string comparison is exact and case-sensitive, unlike the case-insensitive
				// Enum.Parse in GetErrorList.
				_ebXmlEnvelopeInfo.IsError = ErrorList.highestSeverity == "Error" ? true : false;
			}

			// Keeps the raw bytes of the whole envelope stream on the summary.
			_ebXmlEnvelopeInfo.Raw = ByteArrayStream.ReadFromStream(EnvelopeStream).GetBuffer();
		}

		/// <summary>
		/// Null or empty streams return false. Otherwise the result is whether
		/// ValidateEbXmlEnvelope completes without throwing.
		/// </summary>
		protected static bool IsEbXmlEnvelope(Stream stream)
		{
			if (stream == null || stream.Length == 0)
			{
				return false;
			}
			// validate xml and attempt to parse it into and envelope object
			try
			{
				ValidateEbXmlEnvelope(stream);
				return true;
			}
			catch (Exception)
			{
				// if anything breaks it's not an ebxml envelope
				return false;
			}
		}

		/// <summary>
		/// Lower-cases, trims, then drops at most one leading '&lt;' and one trailing '&gt;'. For
		/// example, " &lt;Part1@Host&gt; " becomes "&lt;part1@host&gt;" and then "part1@host". Null
		/// returns null.
		/// </summary>
		protected static string TrimContentId(string contentId)
		{
			if (contentId == null)
				return null;
			var result = contentId.ToLower().Trim();

			if (result.StartsWith("<"))
				result = result.Substring(1);

			if (result.EndsWith(">"))
				result = result.Substring(0, result.Count() - 1);

			return result;
		}

		/// <summary>
		/// Dispatches each SOAP header child by namespace and local name. A later element of the
		/// same kind overwrites an earlier one. When the envelope or header is missing, this
		/// returns early, so EbXmlEnvelopeInfo stays null.
		/// </summary>
		protected void ParseSoapHeader()
		{
			if (Envelope == null || Envelope.Header == null)
			{
				return;
			}

			foreach (XElement element in Envelope.Header.Any)
			{
				if (element.Name.NamespaceName == "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" && element.Name.LocalName == "MessageHeader")
				{
					MessageHeader = (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader)element;
				}
				else if (element.Name.NamespaceName == "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" && element.Name.LocalName == "AckRequested")
				{
					AckRequested = (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.AckRequested)element;
				}
				else if (element.Name.NamespaceName == "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" && element.Name.LocalName == AckAction)
				{
					Acknowledgment = (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Acknowledgment)element;
				}
				else if (element.Name.NamespaceName == "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" && element.Name.LocalName == "ErrorList")
				{
					ErrorList = (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ErrorList)element;
				}
				else if (element.Name.NamespaceName == "http://www.w3.org/2000/09/xmldsig#" && element.Name.LocalName == "Signature")
				{
					// A signature also fills the signing certificate and the reference list that
					// the Wex path uses for its payload key.
					_signature = (Signature)element;
					_signingCert = GetCertificateFromSignature(_signature);
					_references = GetReferencesFromSignature(_signature);

				}
				else
				{
					if (log != null)
						log.Warn(String.Format("Found an unknown xml element type in the SOAP header of the ebxml envelope. Element namespace ({0}), element name ({1})", element.Name.NamespaceName, element.Name.LocalName));
				}
			}
			// MessageHeader is mandatory, and its absence throws a plain Exception before the
			// summary is built.
			if (MessageHeader == null)
			{
				throw new Exception("MessageHeader was empty in ebxml envelope.");
			}
			ParseEnvelope();
		}

		private X509Certificate2 GetCertificateFromSignature(Signature signature)
		{
			if (signature == null || signature.KeyInfo == null || signature.KeyInfo.X509Data == null || signature.KeyInfo.X509Data.Count == 0)
			{
				return null;
			}
			X509Data x509data = signature.KeyInfo.X509Data[0];
			if (x509data == null || x509data.X509Certificate == null || x509data.X509Certificate.Count == 0)
			{
				return null;
			}
			byte[] certBuf = x509data.X509Certificate[0];
			if (certBuf == null)
			{
				return null;
			}
			try
			{
				// A certificate that fails to load is only logged and yields null, so parsing
				// continues without a signing certificate.
				return new X509Certificate2(certBuf);
			}
			catch (Exception e)
			{
				// we don't need to check the signing certificate, but we will log an error. Even if we got no valid signing cert, we might still have the payloads digest values so we can check those
				if (log != null)
					log.Warn("Got exception while trying to serialize the signing certificate embedded in the ebXml envelope.", e);
				return null;
			}
		}

		/// <summary>
		/// References with a null URI are skipped, so positions in the result may not match
		/// positions in SignedInfo.
		/// </summary>
		private static List<string> GetReferencesFromSignature(Signature signature)
		{
			List<string> result = new List<string>();
			if (signature == null || signature.SignedInfo == null || signature.SignedInfo.Reference == null)
			{
				return result;
			}

			foreach (www.w3.org.Item2000.Item09.xmldsig.Reference reference in signature.SignedInfo.Reference)
			{
				if (reference.URI != null)
				{
					result.Add(reference.URI.ToString());
				}
			}
			return result;
		}

		/// <summary>
		/// Collects every Manifest and keeps the last SOAP Fault. Other body elements are only
		/// logged, and manifest reference protocols are checked once the loop ends.
		/// </summary>
		protected void ParseSoapBody()
		{
			if (Envelope == null || Envelope.Body == null)
			{
				return;
			}
			foreach (XElement element in Envelope.Body.Any)
			{
				if (element.Name.NamespaceName == "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" && element.Name.LocalName == "Manifest")
				{
					Manifests.Add((Manifest)element);
				}
				else if (element.Name.NamespaceName == "http://schemas.xmlsoap.org/soap/envelope/" && element.Name.LocalName == "Fault")
				{
					if (log != null)
						log.Info(String.Format("Received a SOAP Fault message."));
					SOAPFault = (schemas.xmlsoap.org.soap.envelope.Fault)element;

				}
				else
				{
					if (log != null)
						log.Warn(String.Format("Found an unknown xml element type in the SOAP body of the ebxml envelope. Element namespace ({0}), element name ({1})", element.Name.NamespaceName, element.Name.LocalName));
				}
			}

			if (Manifests.Count > 0)
			{
				// we validate that the manifest defines proper types for the data stored in the soap body
				ValidateManifestReferenceTypes(Manifests);
			}
		}

		/// <summary>
		/// Flattens the references of all manifests in order, skipping null manifests and null
		/// references. A null input gives an empty list.
		/// </summary>
		protected static List<Reference> GetReferences(IEnumerable<Manifest> manifests)
		{
			List<Reference> result = new List<Reference>();
			if (manifests == null)
			{
				// can happen in error cases
				return result;
			}

			foreach (Manifest manifest in manifests)
			{
				if (manifest != null)
				{
					IList<Reference> references = manifest.Reference;
					if (references != null)
					{
						foreach (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference reference in references)
						{
							if (reference != null)
							{
								result.Add(reference);
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The first href whose protocol is not "cid" throws. Null or empty hrefs are accepted.
		/// </summary>
		protected static void ValidateManifestReferenceTypes(IEnumerable<Manifest> manifests)
		{
			// only wexchange defined references are accepted at this only reference type
			List<Reference> references = GetReferences(manifests);

			foreach (Reference reference in references)
			{
				ValidateUriType(reference.href);
			}
		}

		/// <summary>
		/// Signature reference protocols are checked before time to live, so a bad reference is
		/// reported even when the message has also expired.
		/// </summary>
		protected void ValidateHeader()
		{
			ValidateSignatureReferenceTypes();
			ValidateTimeToLive();
		}

		/// <summary>
		/// Runs only when TimeToLive is present, and requires MessageData to be non-null.
		/// </summary>
		protected void ValidateTimeToLive()
		{
			if (MessageHeader.MessageData.TimeToLive != null)
			{
				DateTime now = DateTime.UtcNow;
				DateTime ttl = MessageHeader.MessageData.TimeToLive.TypedValue;
				// SpecifyKind relabels the value as UTC without converting it. For example, a TTL
				// of 10:00 compared at 10:01 UTC throws TimeToLiveExpired, with the error located
				// at the TimeToLive element.
				ttl = DateTime.SpecifyKind(ttl, DateTimeKind.Utc);
				if (now > ttl)
				{
					string message = String.Format("Time to live has expired. Time to live in ebxml envelope ({0} UTC). Current system time ({1} UTC).", DateTimeHelper.ToISO8601(ttl), DateTimeHelper.ToISO8601(now));
					EbXmlError error = new EbXmlError(enumEbXmlErrorCode.TimeToLiveExpired, message, MessageHeader.MessageData.TimeToLive.Untyped);
					throw new EbXmlErrorListException(error.Description, error);
				}
			}
		}

		/// <summary>
		/// Returns without checks when there is no signature or no SignedInfo. Otherwise each
		/// non-null reference URI must use the "cid" protocol.
		/// </summary>
		protected void ValidateSignatureReferenceTypes()
		{
			if (_signature == null)
			{
				return;
			}
			SignedInfo signedInfo = _signature.SignedInfo;
			if (signedInfo == null)
			{
				return;
			}
			foreach (www.w3.org.Item2000.Item09.xmldsig.Reference reference in signedInfo.Reference)
			{
				if (reference != null)
				{
					ValidateUriType(reference.URI);
				}
			}
		}

		/// <summary>
		/// A null or empty URI passes. Any other URI must split into the exact protocol "cid", or
		/// it throws an EbXmlErrorListException with MimeProblem.
		/// </summary>
		protected static void ValidateUriType(Uri uri)
		{
			if (uri == null || String.IsNullOrEmpty(uri.OriginalString))
			{
				return;
			}
			string protocol, reference;
			GetReferencePath(uri, out protocol, out reference);

			switch (protocol)
			{
				case "cid":
					// mime attachment, the only alternative we currently support.
					break;
				default:
					string errMsg = String.Format("Unsupported protocol used as reference ({0})", protocol);
					EbXmlError error = new EbXmlError(enumEbXmlErrorCode.MimeProblem, errMsg, null);
					throw new EbXmlErrorListException(errMsg, error);
			}
		}

		/// <summary>
		/// Wraps any schema validation failure in an EbXmlSOAPFaultException that carries the
		/// validator's message, with the original exception kept as the inner exception.
		/// </summary>
		protected static void ValidateEbXmlEnvelopeStrict(Stream stream)
		{
			try
			{
				ValidateEbXmlEnvelope(stream);
			}
			catch (Exception e)
			{
				EbXmlSOAPFaultException soapFaultException = new EbXmlSOAPFaultException("Failed to validate the ebxml envelope. Will try to send a SOAPFault back to the sender", "XML validation of ebXml envelope failed:\r\n\r\n" + e.Message, e);
				throw soapFaultException;
			}
		}
	}
}
