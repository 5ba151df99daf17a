/*
 * Wraps one XML document whose root element is bound to one of the LINQ to XSD typed classes in
 * this namespace, keeping the untyped XDocument and the typed root object side by side. An
 * instance comes either from a constructor that takes an existing typed element, or from a Load or
 * Parse method that reads XML and converts its root through LinqToXsdTypeManager.Instance. Each
 * typed accessor property casts the single stored root object, so callers test which accessor
 * returns non-null to learn what kind of root the document has. The Save overloads write the held
 * XDocument, so the document and root object must stay set together, as every public constructor
 * and factory does.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System;
	using System.Diagnostics;
	using System.Xml;
	using System.Xml.Serialization;
	using Xml.Schema.Linq;
	using System.Xml.Linq;
	
    /// <summary>
    /// Every instance holds exactly one document and one root object. The private constructor
    /// leaves both null, and only the static factories below fill them in, so a caller can never
    /// see a half-built instance.
    /// </summary>
    public class XRootNamespace {
		/// <summary>
		/// The underlying XML tree that the XDocument property exposes and that every Save overload
		/// writes. Hidden from the debugger view, like rootObject, so inspecting an instance shows
		/// only the typed accessors.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private
		XDocument doc;
		
		/// <summary>
		/// Typed view of the document's root element, stored as the common base type. Every
		/// accessor property below reads this one field, so only the accessor matching its runtime
		/// type yields a value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private
		XTypedElement rootObject;
	
		/// <summary>
		/// The accessors all follow this pattern: an `as` cast that returns null, rather than
		/// throwing, when the root object is not an instance of the property's type. For example, a
		/// document loaded with a PartyInfo root gives null here and a non-null PartyInfo.
		/// </summary>
		public CollaborationProtocolAgreement CollaborationProtocolAgreement {
			get { return rootObject as CollaborationProtocolAgreement; }
		}
		
		public Signature Signature {
			get { return rootObject as Signature; }
		}
		
		public CollaborationProtocolProfile CollaborationProtocolProfile {
			get { return rootObject as CollaborationProtocolProfile; }
		}
		
		public ProcessSpecification ProcessSpecification {
			get { return rootObject as ProcessSpecification; }
		}
		
		public OverrideMshActionBinding OverrideMshActionBinding {
			get { return rootObject as OverrideMshActionBinding; }
		}
		
		public ActionContext ActionContext {
			get { return rootObject as ActionContext; }
		}
		
		public CollaborationActivity CollaborationActivity {
			get { return rootObject as CollaborationActivity; }
		}
		
		public CollaborationRole CollaborationRole {
			get { return rootObject as CollaborationRole; }
		}
		
		public PartyInfo PartyInfo {
			get { return rootObject as PartyInfo; }
		}
		
		public PartyId PartyId {
			get { return rootObject as PartyId; }
		}
		
		public PartyRef PartyRef {
			get { return rootObject as PartyRef; }
		}
		
		public DeliveryChannel DeliveryChannel {
			get { return rootObject as DeliveryChannel; }
		}
		
		public Transport Transport {
			get { return rootObject as Transport; }
		}
		
		public TransportSender TransportSender {
			get { return rootObject as TransportSender; }
		}
		
		public TransportReceiver TransportReceiver {
			get { return rootObject as TransportReceiver; }
		}
		
		public Endpoint Endpoint {
			get { return rootObject as Endpoint; }
		}
		
		public TransportClientSecurity TransportClientSecurity {
			get { return rootObject as TransportClientSecurity; }
		}
		
		public TransportServerSecurity TransportServerSecurity {
			get { return rootObject as TransportServerSecurity; }
		}
		
		public Certificate Certificate {
			get { return rootObject as Certificate; }
		}
		
		public DocExchange DocExchange {
			get { return rootObject as DocExchange; }
		}
		
		public ReliableMessaging ReliableMessaging {
			get { return rootObject as ReliableMessaging; }
		}
		
		public SenderNonRepudiation SenderNonRepudiation {
			get { return rootObject as SenderNonRepudiation; }
		}
		
		public ReceiverNonRepudiation ReceiverNonRepudiation {
			get { return rootObject as ReceiverNonRepudiation; }
		}
		
		public EncryptionAlgorithm EncryptionAlgorithm {
			get { return rootObject as EncryptionAlgorithm; }
		}
		
		public SignatureAlgorithm SignatureAlgorithm {
			get { return rootObject as SignatureAlgorithm; }
		}
		
		public SenderDigitalEnvelope SenderDigitalEnvelope {
			get { return rootObject as SenderDigitalEnvelope; }
		}
		
		public ReceiverDigitalEnvelope ReceiverDigitalEnvelope {
			get { return rootObject as ReceiverDigitalEnvelope; }
		}
		
		public ebXMLSenderBinding ebXMLSenderBinding {
			get { return rootObject as ebXMLSenderBinding; }
		}
		
		public ebXMLReceiverBinding ebXMLReceiverBinding {
			get { return rootObject as ebXMLReceiverBinding; }
		}
		
		public NamespaceSupported NamespaceSupported {
			get { return rootObject as NamespaceSupported; }
		}
		
		public BusinessTransactionCharacteristics BusinessTransactionCharacteristics {
			get { return rootObject as BusinessTransactionCharacteristics; }
		}
		
		public MessagingCharacteristics MessagingCharacteristics {
			get { return rootObject as MessagingCharacteristics; }
		}
		
		public ServiceBinding ServiceBinding {
			get { return rootObject as ServiceBinding; }
		}
		
		public CanSend CanSend {
			get { return rootObject as CanSend; }
		}
		
		public CanReceive CanReceive {
			get { return rootObject as CanReceive; }
		}
		
		public Status Status {
			get { return rootObject as Status; }
		}
		
		public ConversationConstraints ConversationConstraints {
			get { return rootObject as ConversationConstraints; }
		}
		
		public Role Role {
			get { return rootObject as Role; }
		}
		
		public SignatureTransforms SignatureTransforms {
			get { return rootObject as SignatureTransforms; }
		}
		
		public EncryptionTransforms EncryptionTransforms {
			get { return rootObject as EncryptionTransforms; }
		}
		
		public Constituent Constituent {
			get { return rootObject as Constituent; }
		}
		
		public Packaging Packaging {
			get { return rootObject as Packaging; }
		}
		
		public Comment Comment {
			get { return rootObject as Comment; }
		}
		
		public SimplePart SimplePart {
			get { return rootObject as SimplePart; }
		}
		
		public SecurityDetails SecurityDetails {
			get { return rootObject as SecurityDetails; }
		}
		
		public TrustAnchors TrustAnchors {
			get { return rootObject as TrustAnchors; }
		}
		
		public SecurityPolicy SecurityPolicy {
			get { return rootObject as SecurityPolicy; }
		}
		
		public Service Service {
			get { return rootObject as Service; }
		}
		
		public Protocol Protocol {
			get { return rootObject as Protocol; }
		}
		
		public SendingProtocol SendingProtocol {
			get { return rootObject as SendingProtocol; }
		}
		
		public ReceivingProtocol ReceivingProtocol {
			get { return rootObject as ReceivingProtocol; }
		}
		
		public AccessAuthentication AccessAuthentication {
			get { return rootObject as AccessAuthentication; }
		}
		
		public PersistDuration PersistDuration {
			get { return rootObject as PersistDuration; }
		}
		
		public HashFunction HashFunction {
			get { return rootObject as HashFunction; }
		}
		
		public Start Start {
			get { return rootObject as Start; }
		}
		
		public End End {
			get { return rootObject as End; }
		}
		
		/// <summary>
		/// The Type returned and cast to here is this namespace's generated class, not System.Type.
		/// Types declared in the namespace are found before those brought in by the using
		/// directive, which is why the matching constructor below can read root.Untyped.
		/// </summary>
		public Type Type {
			get { return rootObject as Type; }
		}
		
		public SecurityDetailsRef SecurityDetailsRef {
			get { return rootObject as SecurityDetailsRef; }
		}
		
	    /// <summary>
	    /// Used only by the Load and Parse factories, which assign doc and rootObject themselves
	    /// right after construction.
	    /// </summary>
	    private
	    XRootNamespace() {}
		
		/// <summary>
		/// The constructors all follow this pattern: a new XDocument is built around the typed
		/// element's untyped XElement, and the same typed object is kept as the root. If that
		/// XElement already belongs to another tree, XDocument adds a copy instead, so later edits
		/// through root would not show in this document. A null root fails on the Untyped access.
		/// </summary>
		public XRootNamespace(CollaborationProtocolAgreement root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Signature root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(CollaborationProtocolProfile root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ProcessSpecification root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(OverrideMshActionBinding root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ActionContext root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(CollaborationActivity root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(CollaborationRole root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(PartyInfo root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(PartyId root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(PartyRef root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(DeliveryChannel root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Transport root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(TransportSender root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(TransportReceiver root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Endpoint root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(TransportClientSecurity root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(TransportServerSecurity root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Certificate root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(DocExchange root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ReliableMessaging root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SenderNonRepudiation root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ReceiverNonRepudiation root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(EncryptionAlgorithm root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SignatureAlgorithm root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SenderDigitalEnvelope root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ReceiverDigitalEnvelope root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ebXMLSenderBinding root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ebXMLReceiverBinding root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(NamespaceSupported root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(BusinessTransactionCharacteristics root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(MessagingCharacteristics root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ServiceBinding root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(CanSend root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(CanReceive root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Status root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ConversationConstraints root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Role root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SignatureTransforms root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(EncryptionTransforms root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Constituent root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Packaging root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Comment root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SimplePart root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SecurityDetails root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(TrustAnchors root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SecurityPolicy root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Service root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Protocol root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SendingProtocol root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(ReceivingProtocol root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(AccessAuthentication root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(PersistDuration root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(HashFunction root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(Start root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(End root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		/// <summary>
		/// Takes this namespace's generated Type class; the same name lookup as in the Type
		/// accessor property applies here.
		/// </summary>
		public XRootNamespace(Type root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
	
		public XRootNamespace(SecurityDetailsRef root) {
			doc = new XDocument(root.Untyped);
			rootObject = root;
		}
		
    	/// <summary>
    	/// The property is named after its own type. Inside the static methods below,
    	/// `XDocument.Load` and `XDocument.Parse` still resolve to the LINQ to XML type's static
    	/// methods, not to this property.
    	/// </summary>
    	public XDocument XDocument {
    		get { return doc; }
    	}

    	/// <summary>
    	/// Reads the file into doc first, then converts doc.Root to its typed class via the shared
    	/// type manager. A successful load always has a root element, because well-formed XML
    	/// requires one. Errors from reading or parsing the file propagate unchanged from
    	/// XDocument.Load.
    	/// </summary>
    	public static
    	XRootNamespace Load(string xmlFile) {
			XRootNamespace doc = new XRootNamespace();
			doc.doc = XDocument.Load(xmlFile);
			XTypedElement temp = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            
            // A null conversion result means the root element could not be turned into a typed
            // element. The method throws instead of returning an instance whose accessors would
            // all be null.
            if (temp == null)
		        throw new LinqToXsdException("Invalid root element in xml document.");
            doc.rootObject = temp;
            return doc;
    	}
	        
		/// <summary>
		/// Same steps as Load(string), but passes the options through to XDocument.Load. For
		/// example, LoadOptions.PreserveWhitespace keeps insignificant whitespace nodes, which Save
		/// then writes back out.
		/// </summary>
		public static
		XRootNamespace Load(string xmlFile, LoadOptions options) {
			XRootNamespace doc = new XRootNamespace();
			doc.doc = XDocument.Load(xmlFile, options);
			XTypedElement temp = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            
            if (temp == null)
		        throw new LinqToXsdException("Invalid root element in xml document.");
            doc.rootObject = temp;
            return doc;
    	}
	        
    	/// <summary>
    	/// Reads from the given reader; the reader is not disposed here, so the caller keeps
    	/// ownership of it. Conversion and the null check work as in the file-based overload.
    	/// </summary>
    	public static
    	XRootNamespace Load(System.IO.TextReader textReader) {
			XRootNamespace doc = new XRootNamespace();
			doc.doc = XDocument.Load(textReader);
			XTypedElement temp = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            
            if (temp == null)
		        throw new LinqToXsdException("Invalid root element in xml document.");
            doc.rootObject = temp;
            return doc;
    	}
        
		/// <summary>
		/// Reader-based overload that forwards LoadOptions to XDocument.Load before the same root
		/// conversion and null check.
		/// </summary>
		public static
		XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
			XRootNamespace doc = new XRootNamespace();
			doc.doc = XDocument.Load(textReader, options);
			XTypedElement temp = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            
            if (temp == null)
		        throw new LinqToXsdException("Invalid root element in xml document.");
            doc.rootObject = temp;
            return doc;
    	}

    	/// <summary>
    	/// Builds the document from an XmlReader the caller supplies, so that reader's own settings
    	/// govern the parse. The typed root is then produced and checked as in the other Load
    	/// overloads.
    	/// </summary>
    	public static
    	XRootNamespace Load(XmlReader xmlReader) {
			XRootNamespace doc = new XRootNamespace();
			doc.doc = XDocument.Load(xmlReader);
			XTypedElement temp = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            
            if (temp == null)
		        throw new LinqToXsdException("Invalid root element in xml document.");
            doc.rootObject = temp;
            return doc;
    	}
        
    	/// <summary>
    	/// Parses XML held in a string instead of reading a source. Malformed text throws from
    	/// XDocument.Parse before any typed conversion is tried.
    	/// </summary>
    	public static
    	XRootNamespace Parse(string text) {
			XRootNamespace doc = new XRootNamespace();
			doc.doc = XDocument.Parse(text);
			XTypedElement temp = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            
            if (temp == null)
		        throw new LinqToXsdException("Invalid root element in xml document.");
            doc.rootObject = temp;
            return doc;
    	}
        
		/// <summary>
		/// String-parsing overload that forwards LoadOptions, for example to keep whitespace or
		/// line information, then converts and checks the root the same way.
		/// </summary>
		public static
		XRootNamespace Parse(string text, LoadOptions options) {
			XRootNamespace doc = new XRootNamespace();
			doc.doc = XDocument.Parse(text, options);
			XTypedElement temp = doc.doc.Root.ToXTypedElement(LinqToXsdTypeManager.Instance);
            
            if (temp == null)
		        throw new LinqToXsdException("Invalid root element in xml document.");
            doc.rootObject = temp;
            return doc;
    	}
    	
    	/// <summary>
    	/// Writes the held XDocument, not a fresh one built from rootObject. When the instance came
    	/// from Load or Parse, the typed root was converted from doc.Root. The Save overloads are
    	/// virtual so a subclass can change how output is written.
    	/// </summary>
    	public
    	virtual
    	void Save(string fileName) {
    		doc.Save(fileName);
    	}

    	/// <summary>
    	/// Writes to a caller-owned TextWriter, which is left open for the caller to flush and
    	/// close.
    	/// </summary>
    	public
    	virtual
    	void Save(System.IO.TextWriter textWriter) {
    		doc.Save(textWriter);
    	}

    	/// <summary>
    	/// Writes through the supplied XmlWriter, whose settings control encoding and indentation.
    	/// </summary>
    	public
    	virtual
    	void Save(XmlWriter writer) {
    		doc.Save(writer);
    	}

    	/// <summary>
    	/// Forwards SaveOptions to XDocument.Save; for example, SaveOptions.DisableFormatting
    	/// writes the tree without added indentation.
    	/// </summary>
    	public
    	virtual
    	void Save(System.IO.TextWriter textWriter, SaveOptions options) {
    		doc.Save(textWriter, options);
    	}

    	/// <summary>
    	/// File-based save that applies the given SaveOptions. It writes the same document the
    	/// other Save overloads do.
    	/// </summary>
    	public
    	virtual
    	void Save(string fileName, SaveOptions options) {
    		doc.Save(fileName, options);
    	}
    }

}
