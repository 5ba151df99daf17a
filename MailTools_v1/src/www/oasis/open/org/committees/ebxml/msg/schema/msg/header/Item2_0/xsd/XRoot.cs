namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd
{
    /// <summary>
    /// Class about the root of the loaded xml document
    /// </summary>
    public class XRoot
    {
    #region Class data
        /// <summary>
        /// Document that Save writes and XDocument returns. Only the constructors and the Load and
        /// Parse methods assign it, and always before the XRoot is handed out.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;

        /// <summary>
        /// Single typed view of the root element. Every typed property below tests this one object
        /// with "as", so each returns null unless the root was built as that type or a type derived
        /// from it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
    #endregion

    #region Public properties
        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Manifest Manifest
        {
            // Null when the root is anything else. That includes the xmldsig Manifest, which is a
            // separate type exposed as Manifest1.
            get { return rootObject as  Manifest; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Reference Reference
        {
            // Only the header-namespace Reference matches here. An xmldsig Reference root gives
            // null here and a value from Reference1.
            get { return rootObject as  Reference; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Schema Schema
        {
            // Returns null rather than throwing for a root of another type, so callers test the
            // candidate properties for null one by one.
            get { return rootObject as  Schema; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public MessageHeader MessageHeader
        {
            // Null for SOAP or signature roots, which have their own properties further down.
            get { return rootObject as  MessageHeader; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Service Service
        {
            get { return rootObject as  Service; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public MessageData MessageData
        {
            get { return rootObject as  MessageData; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public DuplicateElimination DuplicateElimination
        {
            get { return rootObject as  DuplicateElimination; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public SyncReply SyncReply
        {
            get { return rootObject as  SyncReply; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public MessageOrder MessageOrder
        {
            get { return rootObject as  MessageOrder; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public AckRequested AckRequested
        {
            get { return rootObject as  AckRequested; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Acknowledgment Acknowledgment
        {
            // Only the root itself is tested. An acknowledgment nested inside some other root is
            // not found through this property.
            get { return rootObject as  Acknowledgment; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public ErrorList ErrorList
        {
            // A document rooted at ErrorList gives a value here but null from Error, even when it
            // holds Error children.
            get { return rootObject as  ErrorList; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Error Error
        {
            // Matches only when a single Error is itself the root element.
            get { return rootObject as  Error; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public StatusResponse StatusResponse
        {
            // Response and request are separate types. A response root gives null from
            // StatusRequest, and the reverse.
            get { return rootObject as  StatusResponse; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public StatusRequest StatusRequest
        {
            get { return rootObject as  StatusRequest; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public PartyId PartyId
        {
            get { return rootObject as  PartyId; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public To To
        {
            get { return rootObject as  To; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public From From
        {
            get { return rootObject as  From; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Description Description
        {
            get { return rootObject as  Description; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public CPAId CPAId
        {
            get { return rootObject as  CPAId; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public ConversationId ConversationId
        {
            get { return rootObject as  ConversationId; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Action Action
        {
            get { return rootObject as  Action; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public MessageId MessageId
        {
            get { return rootObject as  MessageId; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public TimeToLive TimeToLive
        {
            get { return rootObject as  TimeToLive; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public SequenceNumber SequenceNumber
        {
            get { return rootObject as  SequenceNumber; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public RefToMessageId RefToMessageId
        {
            get { return rootObject as  RefToMessageId; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public Timestamp Timestamp
        {
            get { return rootObject as  Timestamp; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item1999.xlink.root root
        {
            // Lower-case name is taken from the xlink type as it stands. Null unless the document
            // root is of that type.
            get { return rootObject as  www.w3.org.Item1999.xlink.root; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Signature Signature
        {
            // The xmldsig properties from here on match only when a signature element is itself
            // the document root. They do not find one nested inside a SOAP header.
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.Signature; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.SignatureValue SignatureValue
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.SignatureValue; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.SignedInfo SignedInfo
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.SignedInfo; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod CanonicalizationMethod
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.SignatureMethod SignatureMethod
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.SignatureMethod; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Reference Reference1
        {
            // The suffix keeps this apart from the header-namespace Reference property above. The
            // two are separate types in different namespaces.
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.Reference; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Transforms Transforms
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.Transforms; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Transform Transform
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.Transform; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.DigestMethod DigestMethod
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.DigestMethod; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.DigestValue DigestValue
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.DigestValue; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.KeyInfo KeyInfo
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.KeyInfo; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.KeyValue KeyValue
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.KeyValue; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod RetrievalMethod
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.X509Data X509Data
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.X509Data; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.PGPData PGPData
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.PGPData; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.SPKIData SPKIData
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.SPKIData; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Object Object
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.Object; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Manifest Manifest1
        {
            // The suffix keeps this apart from the header-namespace Manifest property. A header
            // Manifest root gives null here.
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.Manifest; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.SignatureProperties SignatureProperties
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.SignatureProperties; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.SignatureProperty SignatureProperty
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.SignatureProperty; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue DSAKeyValue
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue RSAKeyValue
        {
            get { return rootObject as  www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public schemas.xmlsoap.org.soap.envelope.Envelope Envelope
        {
            // Header, Body and Fault below match only when that element is itself the root. For an
            // envelope root they return null, and only this property has a value.
            get { return rootObject as  schemas.xmlsoap.org.soap.envelope.Envelope; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public schemas.xmlsoap.org.soap.envelope.Header Header
        {
            get { return rootObject as  schemas.xmlsoap.org.soap.envelope.Header; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public schemas.xmlsoap.org.soap.envelope.Body Body
        {
            get { return rootObject as  schemas.xmlsoap.org.soap.envelope.Body; }
        }

        /// <summary>
        /// Get XML content as xml element or null
        /// if 'Option Root' is not reported in source data schema
        /// </summary>
        public schemas.xmlsoap.org.soap.envelope.Fault Fault
        {
            // Null unless a Fault element on its own is the document root.
            get { return rootObject as  schemas.xmlsoap.org.soap.envelope.Fault; }
        }
    #endregion

    #region Constructors
        /// <summary>
        /// Used only by Load and Parse, which fill doc and rootObject themselves. Outside code must
        /// use a typed constructor or those methods, so that both fields are set.
        /// </summary>
        private XRoot() { }

        /// <summary>
        /// XRoot constructor for the Manifest root.
        /// </summary>
        /// <param name="root">A Manifest object to initialize the XRoot object.</param>
        public XRoot(Manifest root)
        {
            // Reading root.Untyped throws NullReferenceException when root is null, before either
            // field is set. If the element has no parent, the new document takes that same
            // element, so edits through root show in XDocument and in Save. If it already belongs
            // to another tree, LINQ to XML adds a copy, and later edits through root no longer
            // reach this document.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            // Kept as given, so the typed properties return this exact instance.
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Reference root.
        /// </summary>
        /// <param name="root">A Reference object to initialize the XRoot object.</param>
        public XRoot(Reference root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Schema root.
        /// </summary>
        /// <param name="root">A Schema object to initialize the XRoot object.</param>
        public XRoot(Schema root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the MessageHeader root.
        /// </summary>
        /// <param name="root">A MessageHeader object to initialize the XRoot object.</param>
        public XRoot(MessageHeader root)
        {
            // Same pattern as the Manifest constructor: the document wraps root.Untyped, and root
            // itself becomes the typed view.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Service root.
        /// </summary>
        /// <param name="root">A Service object to initialize the XRoot object.</param>
        public XRoot(Service root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the MessageData root.
        /// </summary>
        /// <param name="root">A MessageData object to initialize the XRoot object.</param>
        public XRoot(MessageData root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the DuplicateElimination root.
        /// </summary>
        /// <param name="root">A DuplicateElimination object to initialize the XRoot object.</param>
        public XRoot(DuplicateElimination root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SyncReply root.
        /// </summary>
        /// <param name="root">A SyncReply object to initialize the XRoot object.</param>
        public XRoot(SyncReply root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the MessageOrder root.
        /// </summary>
        /// <param name="root">A MessageOrder object to initialize the XRoot object.</param>
        public XRoot(MessageOrder root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the AckRequested root.
        /// </summary>
        /// <param name="root">A AckRequested object to initialize the XRoot object.</param>
        public XRoot(AckRequested root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Acknowledgment root.
        /// </summary>
        /// <param name="root">A Acknowledgment object to initialize the XRoot object.</param>
        public XRoot(Acknowledgment root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the ErrorList root.
        /// </summary>
        /// <param name="root">A ErrorList object to initialize the XRoot object.</param>
        public XRoot(ErrorList root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Error root.
        /// </summary>
        /// <param name="root">A Error object to initialize the XRoot object.</param>
        public XRoot(Error root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the StatusResponse root.
        /// </summary>
        /// <param name="root">A StatusResponse object to initialize the XRoot object.</param>
        public XRoot(StatusResponse root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the StatusRequest root.
        /// </summary>
        /// <param name="root">A StatusRequest object to initialize the XRoot object.</param>
        public XRoot(StatusRequest root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the PartyId root.
        /// </summary>
        /// <param name="root">A PartyId object to initialize the XRoot object.</param>
        public XRoot(PartyId root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the To root.
        /// </summary>
        /// <param name="root">A To object to initialize the XRoot object.</param>
        public XRoot(To root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the From root.
        /// </summary>
        /// <param name="root">A From object to initialize the XRoot object.</param>
        public XRoot(From root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Description root.
        /// </summary>
        /// <param name="root">A Description object to initialize the XRoot object.</param>
        public XRoot(Description root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the CPAId root.
        /// </summary>
        /// <param name="root">A CPAId object to initialize the XRoot object.</param>
        public XRoot(CPAId root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the ConversationId root.
        /// </summary>
        /// <param name="root">A ConversationId object to initialize the XRoot object.</param>
        public XRoot(ConversationId root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Action root.
        /// </summary>
        /// <param name="root">A Action object to initialize the XRoot object.</param>
        public XRoot(Action root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the MessageId root.
        /// </summary>
        /// <param name="root">A MessageId object to initialize the XRoot object.</param>
        public XRoot(MessageId root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the TimeToLive root.
        /// </summary>
        /// <param name="root">A TimeToLive object to initialize the XRoot object.</param>
        public XRoot(TimeToLive root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SequenceNumber root.
        /// </summary>
        /// <param name="root">A SequenceNumber object to initialize the XRoot object.</param>
        public XRoot(SequenceNumber root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the RefToMessageId root.
        /// </summary>
        /// <param name="root">A RefToMessageId object to initialize the XRoot object.</param>
        public XRoot(RefToMessageId root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Timestamp root.
        /// </summary>
        /// <param name="root">A Timestamp object to initialize the XRoot object.</param>
        public XRoot(Timestamp root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the root root.
        /// </summary>
        /// <param name="root">A root object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item1999.xlink.root root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Signature root.
        /// </summary>
        /// <param name="root">A Signature object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.Signature root)
        {
            // A signature passed here becomes the whole document. Saving writes it as a standalone
            // root, not inside an envelope.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SignatureValue root.
        /// </summary>
        /// <param name="root">A SignatureValue object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.SignatureValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SignedInfo root.
        /// </summary>
        /// <param name="root">A SignedInfo object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.SignedInfo root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the CanonicalizationMethod root.
        /// </summary>
        /// <param name="root">A CanonicalizationMethod object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SignatureMethod root.
        /// </summary>
        /// <param name="root">A SignatureMethod object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.SignatureMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Reference1 root.
        /// </summary>
        /// <param name="root">A Reference1 object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.Reference root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Transforms root.
        /// </summary>
        /// <param name="root">A Transforms object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.Transforms root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Transform root.
        /// </summary>
        /// <param name="root">A Transform object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.Transform root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the DigestMethod root.
        /// </summary>
        /// <param name="root">A DigestMethod object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.DigestMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the DigestValue root.
        /// </summary>
        /// <param name="root">A DigestValue object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.DigestValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the KeyInfo root.
        /// </summary>
        /// <param name="root">A KeyInfo object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.KeyInfo root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the KeyValue root.
        /// </summary>
        /// <param name="root">A KeyValue object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.KeyValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the RetrievalMethod root.
        /// </summary>
        /// <param name="root">A RetrievalMethod object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the X509Data root.
        /// </summary>
        /// <param name="root">A X509Data object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.X509Data root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the PGPData root.
        /// </summary>
        /// <param name="root">A PGPData object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.PGPData root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SPKIData root.
        /// </summary>
        /// <param name="root">A SPKIData object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.SPKIData root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Object root.
        /// </summary>
        /// <param name="root">A Object object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.Object root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Manifest1 root.
        /// </summary>
        /// <param name="root">A Manifest1 object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.Manifest root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SignatureProperties root.
        /// </summary>
        /// <param name="root">A SignatureProperties object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.SignatureProperties root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the SignatureProperty root.
        /// </summary>
        /// <param name="root">A SignatureProperty object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.SignatureProperty root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the DSAKeyValue root.
        /// </summary>
        /// <param name="root">A DSAKeyValue object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the RSAKeyValue root.
        /// </summary>
        /// <param name="root">A RSAKeyValue object to initialize the XRoot object.</param>
        public XRoot(www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Envelope root.
        /// </summary>
        /// <param name="root">A Envelope object to initialize the XRoot object.</param>
        public XRoot(schemas.xmlsoap.org.soap.envelope.Envelope root)
        {
            // The envelope element becomes the document root. Its Header and Body stay children
            // and are not exposed through the Header and Body properties of this class.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Header root.
        /// </summary>
        /// <param name="root">A Header object to initialize the XRoot object.</param>
        public XRoot(schemas.xmlsoap.org.soap.envelope.Header root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Body root.
        /// </summary>
        /// <param name="root">A Body object to initialize the XRoot object.</param>
        public XRoot(schemas.xmlsoap.org.soap.envelope.Body root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// XRoot constructor for the Fault root.
        /// </summary>
        /// <param name="root">A Fault object to initialize the XRoot object.</param>
        public XRoot(schemas.xmlsoap.org.soap.envelope.Fault root)
        {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
    #endregion

    #region XDocument
        /// <summary>
        /// Gets the underlying XDocument.
        /// </summary>
        /// <value></value>
        public System.Xml.Linq.XDocument XDocument
        {
            // Returns the live document, not a copy, and Save writes whatever is changed here.
            // Replacing the root through this document does not update rootObject, which keeps the
            // element it was built from.
            get { return doc; }
        }
    #endregion

    #region XRoot Load methods
        /// <summary>
        /// Initializes a XRoot from the XML file.
        /// </summary>
        /// <param name="xmlFile">The XML file containing the XML representation of a XRoot.</param>
        public static XRoot Load(string xmlFile)
        {
            // The private constructor leaves both fields null. They are filled below before x is
            // returned.
            XRoot x = new XRoot();
            // Throws on a missing file or malformed XML, and nothing is returned in that case.
            x.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // Maps the root element name to a typed class through the shared type manager. Gives
            // null when the type manager does not know that name.
            Xml.Schema.Linq.XTypedElement elem = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            // Rejects the document rather than return an XRoot whose typed properties would all be
            // null.
            if (elem == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            x.rootObject = elem;
            return x;
        }

        /// <summary>
        /// Initializes a XRoot from the XML file with the specified load options.
        /// </summary>
        /// <param name="xmlFile">The XML file containing the XML representation of a XRoot.</param>
        /// <param name="options">A <see cref="System.Xml.Linq.LoadOptions"/> object that specifies formatting behavior.</param>
        public static XRoot Load(string xmlFile, System.Xml.Linq.LoadOptions options)
        {
            XRoot x = new XRoot();
            // The options affect only the parsed tree, such as whitespace and line information.
            // The root check below is the same as in the other overloads.
            x.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement elem = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if (elem == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            x.rootObject = elem;
            return x;
        }

        /// <summary>
        /// Initializes a XRoot from the <see cref="System.IO.TextReader"/>.
        /// </summary>
        /// <param name="textReader">A TextReader object to initialize the XRoot object.</param>
        public static XRoot Load(System.IO.TextReader textReader)
        {
            XRoot x = new XRoot();
            x.doc = System.Xml.Linq.XDocument.Load(textReader);
            // Same root check as Load(string): an unknown root name ends in LinqToXsdException.
            Xml.Schema.Linq.XTypedElement elem = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if (elem == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            x.rootObject = elem;
            return x;
        }

        /// <summary>
        /// Initializes a XRoot from the <see cref="System.IO.TextReader"/>, 
        /// optionally preserving whitespace, retaining the base URI,
        /// and retaining line information.
        /// </summary>
        /// <param name="textReader">The TextReader to read the XML data from.</param>
        /// <param name="options">A <see cref="System.Xml.Linq.LoadOptions"/> object that specifies formatting behavior.</param>
        public static XRoot Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options)
        {
            XRoot x = new XRoot();
            x.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            // Same root check as the overloads above. Options do not change which root names are
            // accepted.
            Xml.Schema.Linq.XTypedElement elem = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if (elem == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            x.rootObject = elem;
            return x;
        }

        /// <summary>
        /// Initializes a XRoot from the <see cref="System.Xml.XmlReader"/>.
        /// </summary>
        /// <param name="xmlReader">The XmlReader to read the XML data from.</param>
        public static XRoot Load(System.Xml.XmlReader xmlReader)
        {
            XRoot x = new XRoot();
            x.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            // Same root check as the other Load overloads. Whitespace and line handling come from
            // the reader's own settings.
            Xml.Schema.Linq.XTypedElement elem = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if (elem == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            x.rootObject = elem;
            return x;
        }
        #endregion

    #region XRoot Parse methods
        /// <summary>
        /// Initializes a XRoot from a string containing XML.
        /// </summary>
        /// <param name="text">A string that contains XML.</param>
        public static XRoot Parse(string text)
        {
            XRoot x = new XRoot();
            // Throws XmlException when the text is not well-formed XML, before any root check.
            x.doc = System.Xml.Linq.XDocument.Parse(text);
            // An unknown root name still parses as XML, but ends in LinqToXsdException here.
            Xml.Schema.Linq.XTypedElement elem = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if (elem == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            x.rootObject = elem;
            return x;
        }

        /// <summary>
        /// Initializes a XRoot object from a string containing XML 
        /// with the specified <see cref="System.Xml.Linq.LoadOptions"/>.
        /// </summary>
        /// <param name="text">A string that contains XML.</param>
        /// <param name="options">A set of <see cref="System.Xml.Linq.LoadOptions"/>.</param>
        public static XRoot Parse(string text, System.Xml.Linq.LoadOptions options)
        {
            XRoot x = new XRoot();
            // With LoadOptions.SetLineInfo the elements keep line positions, which helps when
            // reporting where a problem lies.
            x.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement elem = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if (elem == null)
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            x.rootObject = elem;
            return x;
        }
        #endregion

    #region Save methods
        /// <summary>
        /// Serializes a XRoot to a file, overwriting an existing file, if it exists.
        /// </summary>
        /// <param name="fileName">The file where the XRoot is written.</param>
        public virtual void Save(string fileName)
        {
            // Writes doc, and overwrites an existing file. Changes made through the typed root
            // reach the file only while its element is part of doc's tree (see the constructors).
            doc.Save(fileName);
        }

        /// <summary>
        /// Serializes the XRoot object to a <see cref="System.IO.TextWriter"/>.
        /// </summary>
        /// <param name="textWriter">A TextWriter that XML data should be saved to.</param>
        public virtual void Save(System.IO.TextWriter textWriter)
        {
            // Writes the current state of doc. The caller keeps control of the writer's lifetime.
            doc.Save(textWriter);
        }

        /// <summary>
        /// Serializes the XRoot object to an <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        /// <param name="writer">An XmlWriter that XML data should be saved to.</param>
        public virtual void Save(System.Xml.XmlWriter writer)
        {
            // An XmlWriter may buffer. Output is complete only after the caller flushes or closes
            // it.
            doc.Save(writer);
        }

        /// <summary>
        /// Serializes the XRoot object to a <see cref="System.IO.TextWriter"/>,
        /// optionally disabling formatting.
        /// </summary>
        /// <param name="textWriter">A TextWriter that XML data should be saved to.</param>
        /// <param name="options">A <see cref="System.Xml.Linq.SaveOptions"/> object that specifies formatting behavior.</param>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options)
        {
            // SaveOptions.DisableFormatting writes the tree without added indentation. Otherwise
            // the output is indented.
            doc.Save(textWriter, options);
        }

        /// <summary>
        /// Serializes the XRoot object to a file, optionally disabling formatting.
        /// </summary>
        /// <param name="fileName">The file where the XRoot is written.</param>
        /// <param name="options">A <see cref="System.Xml.Linq.SaveOptions"/> object that specifies formatting behavior.</param>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options)
        {
            // Overwrites an existing file, as Save(string) does, with the formatting choice
            // applied.
            doc.Save(fileName, options);
        }
        #endregion
    }
}
