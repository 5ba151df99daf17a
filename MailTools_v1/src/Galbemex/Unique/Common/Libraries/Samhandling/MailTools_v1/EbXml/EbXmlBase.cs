/*
 * Holds the parsed parts of an ebXML SOAP envelope for subclasses and offers static checks used
 * before and during parsing. The protected properties give subclasses one slot per envelope
 * element (header, ack request, acknowledgment, error list, SOAP fault), plus a manifest list and
 * a table of attachment streams keyed by string. The static helpers decide whether a MIME message
 * is ebXML, schema-validate a raw envelope stream, and reduce a reference URI to its scheme and
 * path.
 */
using System;
using System.Collections.Generic;
using schemas.xmlsoap.org.soap.envelope;
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd;
using System.IO;
using System.Xml.Schema;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    public abstract class EbXmlBase
    {
        public const string AckService = "urn:oasis:names:tc:ebxml-msg:service";
        public const string AckAction = "Acknowledgment";
        public const string ErrorAction = "MessageError";

        protected readonly ILog log;

        private Envelope _envelope;
        private MessageHeader _messageHeader;
        private AckRequested _ackRequested;
        private Acknowledgment _acknowledgment;
        private ErrorList _errorList;
        private Fault _soapFault;
        /// <summary>
        /// The manifest list is readonly and has no setter, so subclasses add to it rather than
        /// replace it; the attachment table can be swapped through its setter.
        /// </summary>
        private readonly List<Manifest> _manifests = new List<Manifest>();
        private Dictionary<string, Stream> _attachments = new Dictionary<string, Stream>();

        protected Envelope Envelope
        {
            get { return _envelope; }
            set { _envelope = value; }
        }

        protected MessageHeader MessageHeader
        {
            get { return _messageHeader; }
            set { _messageHeader = value; }
        }

        protected AckRequested AckRequested
        {
            get { return _ackRequested; }
            set { _ackRequested = value; }
        }

        protected List<Manifest> Manifests
        {
            get { return _manifests; }
        }

        protected Dictionary<string, Stream> Attachments
        {
            get { return _attachments; }
            set { _attachments = value; }
        }

        protected Acknowledgment Acknowledgment
        {
            get { return _acknowledgment; }
            set { _acknowledgment = value; }
        }

        protected ErrorList ErrorList
        {
            get { return _errorList; }
            set { _errorList = value; }
        }

        protected Fault SOAPFault
        {
            get { return _soapFault; }
            set { _soapFault = value; }
        }

        protected EbXmlBase(ILog log)
        {
            this.log = log;
        }

        public static bool GetReferencePath(Uri uri, 
            out string protocol, 
            out string path)
        {
            if (uri == null || string.IsNullOrEmpty(uri.OriginalString))
            {
                protocol = null;
                path = null;
                return false;
            }

            if (!uri.IsAbsoluteUri)
            {
                throw new Exception(string.Format("Invalid Reference URI. Reference URIs has to be absolute ({0}).", uri.OriginalString));
            }

            //We want to ignore scheme and host when validating the signature.
            //Older versions of CCA adds these, and we want to be able to validate old CI-messages
            protocol = uri.Scheme.ToLower();
            path = uri.AbsolutePath.ToLower();

            return true;
        }

        /// <summary>
        /// Schema-validates the envelope by reading it through to the end, so schema errors surface
        /// as exceptions from Read. Schema locations named in the document are resolved through a
        /// resolver built over the assembly that holds EbxmlCPPAHelper, and DTDs are ignored. The
        /// stream must be seekable, because it is rewound before and after reading so the caller
        /// can parse it again.
        /// </summary>
        public static void ValidateEbXmlEnvelope(Stream envelopeStream)
        {
            
            Assembly assembly = Assembly.GetAssembly(typeof(EbxmlCPPAHelper));
            XmlResourceResolver resourceResolver = new XmlResourceResolver(assembly);
            XmlReaderSettings settings = new XmlReaderSettings();

            settings.ValidationType = ValidationType.Schema;
            settings.ValidationFlags = XmlSchemaValidationFlags.ProcessInlineSchema | XmlSchemaValidationFlags.ProcessSchemaLocation;
            settings.DtdProcessing = DtdProcessing.Ignore;
            settings.XmlResolver = resourceResolver;
            
            envelopeStream.Position = 0;
            XmlReader reader = XmlReader.Create(envelopeStream, settings);

            bool msgHeadernamespaceFound = false;
            while (reader.Read())
            {
                // Reading continues after the namespace is found so the whole document is still
                // validated. A document that never uses the ebXML message header namespace throws
                // even if it is otherwise valid.
                if (!msgHeadernamespaceFound)
                {
                    if (!string.IsNullOrEmpty(reader.NamespaceURI) && reader.NamespaceURI == "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")
                        msgHeadernamespaceFound = true;
                }
            }

            if (!msgHeadernamespaceFound)
                throw new XmlSchemaValidationException("Message had no reference to the namespace http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd. Unable to validate the XML.");

            envelopeStream.Position = 0;
        }

        /// <summary>
        /// Check to see if mime-message is valid ebxml by checking for soap-action
        /// or a valid ebxml envelope in the message
        /// </summary>
        /// <param name="mime"></param>
        /// <returns></returns>
        public static bool IsEbXml(MimeMessage mime, ILog log)
        {
            //First has try to figure out if this is an ebxml message based on the SOAP headers.
            log.Info("Going to determine if this message is ebXml by checking if it has a SOAPAction set.");
            // Any non-null SOAPAction, even an empty one, counts as ebXML without the body being
            // examined; only when it is absent are the MIME parts searched for a valid envelope.
            string soapAction = mime.SOAPAction;

            if(soapAction != null)
            {
                log.Info(string.Format("Message has SOAPAction set to ({0}). This is ebXml.", soapAction));
                return true;
            }

            log.Info("Message does not have a SOAPAction, will check all attachments for a valid ebxml envelope.");
            if (EbXmlParser.HasValidEbXmlEnvelope(mime))
            {
                log.Info("Found a valid ebXml envelope as one of the mime attachments. This is ebXml.");
                return true;
            }

            log.Info("No valid ebxml envelope found, this is not ebXml.");
            return false;
        }
    }
}
