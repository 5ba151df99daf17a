/*
 * Wraps one XML document together with a typed object for its root element, so callers can reach
 * that root as one of many element classes from the collaboration-protocol, message-header, XML
 * signature, SOAP envelope and xlink namespaces. A wrapper is built in one of two ways. The public
 * constructors take an existing typed element. The static Load and Parse methods take a file path,
 * a TextReader, an XmlReader or a string; they build the XDocument first and then map its root
 * element to a typed object through LinqToXsdTypeManager. The private fields doc and rootObject
 * are the only shared state: the typed getters read rootObject, while the XDocument property and
 * every Save overload read doc. No shown method reassigns either field once an instance has been
 * returned, so a wrapper stays bound to the root it started with.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    /// <summary>Represents an XML document or element that has a schema or which XML classes
    /// were generated from a schema.</summary>
    public class XRoot
    {
        
        /// <summary>
        /// The document that the XDocument property returns and every Save overload writes. Each
        /// public constructor sets it, and so does each Load or Parse path, before the instance
        /// reaches a caller. The attribute only hides the field from debugger variable windows and
        /// has no effect at run time.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        
        /// <summary>
        /// Typed view of the root element that every getter below casts. Load and Parse store
        /// whatever XTypedServices.ToXTypedElement produced for doc.Root, and the public
        /// constructors store their argument. The runtime type of this object therefore decides
        /// which getters return a value and which return null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;

        /// <summary>
        /// Like every getter in this class, this one uses the as operator, so it returns null
        /// instead of throwing when rootObject holds some other class. It returns the object when
        /// its runtime type is CollaborationProtocolAgreement or derives from it. For example, if
        /// rootObject is a PartyInfo instance, this getter gives null and PartyInfo gives the
        /// object.
        /// </summary>
        public CollaborationProtocolAgreement CollaborationProtocolAgreement {
            get { return rootObject as CollaborationProtocolAgreement; }
        }        
        /// <summary>
        /// Casts to the Signature class resolved from this namespace. The xmldsig Signature is read
        /// through Signature1 further down, and the two getters test different classes, so at most
        /// the one matching the root's class hierarchy returns non-null.
        /// </summary>
        public Signature Signature {
            get { return rootObject as Signature; }
        }        
        public CollaborationProtocolProfile CollaborationProtocolProfile {
            get { return rootObject as CollaborationProtocolProfile; }
        }        
        /// <summary>
        /// Each getter tests only the root object itself and never searches its children. A
        /// ProcessSpecification nested inside an agreement is therefore not reachable here; it must
        /// be read through the typed members of the root object instead.
        /// </summary>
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
        /// <summary>
        /// Casts to this namespace's PartyId. The message-header class of the same name has its own
        /// getter, PartyId1, so callers must pick the getter that matches the schema the document
        /// came from.
        /// </summary>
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
        /// <summary>
        /// Returns the Certificate object only when that element is itself the document root, not
        /// when it appears inside a larger structure such as a party description.
        /// </summary>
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
        /// <summary>
        /// Status, Role and the other short names here are classes resolved from this namespace.
        /// Any same-named class elsewhere would need a fully qualified getter like the ones further
        /// down.
        /// </summary>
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
        /// <summary>
        /// Casts to this namespace's Service. The message-header Service is reached through
        /// Service1, and the two casts never share a result unless one class derives from the
        /// other.
        /// </summary>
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
        /// The unqualified Type names a class found from this namespace, not System.Type, because
        /// the file has no using directive for System. The getter follows the same as-cast rule as
        /// the rest and gives null for any other root.
        /// </summary>
        public Type Type {
            get { return rootObject as Type; }
        }        
        public SecurityDetailsRef SecurityDetailsRef {
            get { return rootObject as SecurityDetailsRef; }
        }        
        /// <summary>
        /// Casts to the xlink class named root. The lower-case property name matches that class
        /// name, and the getter returns null whenever rootObject is any other element class.
        /// </summary>
        public www.w3.org.Item1999.xlink.root root {
            get { return rootObject as www.w3.org.Item1999.xlink.root; }
        }        
        /// <summary>
        /// From here on, the getters name their target classes by full namespace path, because
        /// names such as Manifest, Reference, Service, PartyId and Signature exist in more than one
        /// of the namespaces involved. Where a name clashes with an earlier getter, the property
        /// takes a 1 suffix.
        /// </summary>
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Manifest Manifest {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Manifest; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference Reference {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Schema Schema {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Schema; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader MessageHeader {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader; }
        }        
        /// <summary>
        /// Service1 reads the message-header Service; the plain Service getter above reads the
        /// class from this namespace.
        /// </summary>
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Service Service1 {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Service; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageData MessageData {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageData; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.DuplicateElimination DuplicateElimination {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.DuplicateElimination; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SyncReply SyncReply {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SyncReply; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageOrder MessageOrder {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageOrder; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.AckRequested AckRequested {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.AckRequested; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Acknowledgment Acknowledgment {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Acknowledgment; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ErrorList ErrorList {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ErrorList; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Error Error {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Error; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusResponse StatusResponse {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusResponse; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusRequest StatusRequest {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusRequest; }
        }        
        /// <summary>
        /// PartyId1 reads the message-header PartyId and is independent of the PartyId getter
        /// above.
        /// </summary>
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId PartyId1 {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.To To {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.To; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.From From {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.From; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Description Description {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Description; }
        }        
        /// <summary>
        /// Each message-header getter, CPAId included, returns non-null only when that header
        /// element was loaded or constructed as the document root by itself.
        /// </summary>
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.CPAId CPAId {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.CPAId; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ConversationId ConversationId {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ConversationId; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Action Action {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Action; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageId MessageId {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageId; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.TimeToLive TimeToLive {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.TimeToLive; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SequenceNumber SequenceNumber {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SequenceNumber; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.RefToMessageId RefToMessageId {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.RefToMessageId; }
        }        
        public www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Timestamp Timestamp {
            get { return rootObject as www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Timestamp; }
        }        
        /// <summary>
        /// Signature1 reads the xmldsig Signature class, which is separate from the
        /// collaboration-protocol Signature returned by the Signature getter.
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Signature Signature1 {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.Signature; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.SignatureValue SignatureValue {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.SignatureValue; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.SignedInfo SignedInfo {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.SignedInfo; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod CanonicalizationMethod {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.SignatureMethod SignatureMethod {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.SignatureMethod; }
        }        
        /// <summary>
        /// Reference1 is the xmldsig Reference; the message-header Reference is the unsuffixed
        /// getter above.
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Reference Reference1 {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.Reference; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.Transforms Transforms {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.Transforms; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.Transform Transform {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.Transform; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.DigestMethod DigestMethod {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.DigestMethod; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.DigestValue DigestValue {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.DigestValue; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.KeyInfo KeyInfo {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.KeyInfo; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.KeyValue KeyValue {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.KeyValue; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod RetrievalMethod {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.X509Data X509Data {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.X509Data; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.PGPData PGPData {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.PGPData; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.SPKIData SPKIData {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.SPKIData; }
        }        
        /// <summary>
        /// Object here is the xmldsig Object element class, named by full path, not System.Object.
        /// The cast is therefore a real type test and returns null for every other root class.
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Object Object {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.Object; }
        }        
        /// <summary>
        /// Manifest1 is the xmldsig Manifest, while the unsuffixed Manifest getter reads the
        /// message-header class.
        /// </summary>
        public www.w3.org.Item2000.Item09.xmldsig.Manifest Manifest1 {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.Manifest; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.SignatureProperties SignatureProperties {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.SignatureProperties; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.SignatureProperty SignatureProperty {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.SignatureProperty; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue DSAKeyValue {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue; }
        }        
        public www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue RSAKeyValue {
            get { return rootObject as www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue; }
        }
        
        /// <summary>
        /// If rootObject is an Envelope, the Header, Body and Fault getters below still test only
        /// that same object, so they do not expose the envelope's child elements. Those must be
        /// read through the Envelope object's own members.
        /// </summary>
        public schemas.xmlsoap.org.soap.envelope.Envelope Envelope {
            get { return rootObject as schemas.xmlsoap.org.soap.envelope.Envelope; }
        }
        public schemas.xmlsoap.org.soap.envelope.Header Header {
            get { return rootObject as schemas.xmlsoap.org.soap.envelope.Header; }
        }
        public schemas.xmlsoap.org.soap.envelope.Body Body {
            get { return rootObject as schemas.xmlsoap.org.soap.envelope.Body; }
        }
        public schemas.xmlsoap.org.soap.envelope.Fault Fault {
            get { return rootObject as schemas.xmlsoap.org.soap.envelope.Fault; }
        }
        
        // private constructor used by the static Load and Parse methods.
        private XRoot () {
        }
        
        // standard constructor for document wrapper returned when creating a new instance of this class.
        public XRoot (CollaborationProtocolAgreement root) {
            // Passes root.Untyped as the content of a new XDocument. If that content is an element
            // with no parent, LINQ to XML attaches it directly; if it already has a parent, the
            // document receives a clone, and later edits through root would not reach doc or the
            // Save output. A null root throws NullReferenceException here, before either field is
            // assigned.
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            // Stores the very instance passed in, so the matching getter returns the caller's
            // object rather than a fresh typed view built from doc.
            rootObject = root;
        }
        
        /// <summary>
        /// Same two steps as the agreement constructor. Overload resolution picks the constructor
        /// from the argument's static type, so an element held only in a variable typed as
        /// XTypedElement matches none of the public constructors.
        /// </summary>
        public XRoot (Signature root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (CollaborationProtocolProfile root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ProcessSpecification root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (OverrideMshActionBinding root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ActionContext root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (CollaborationActivity root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (CollaborationRole root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (PartyInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Binds only to this namespace's PartyId; an argument of the message-header PartyId class
        /// resolves to the fully qualified overload further down.
        /// </summary>
        public XRoot (PartyId root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (PartyRef root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (DeliveryChannel root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Transport root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (TransportSender root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (TransportReceiver root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Endpoint root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (TransportClientSecurity root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (TransportServerSecurity root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Certificate root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (DocExchange root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ReliableMessaging root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SenderNonRepudiation root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ReceiverNonRepudiation root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (EncryptionAlgorithm root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SignatureAlgorithm root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SenderDigitalEnvelope root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ReceiverDigitalEnvelope root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ebXMLSenderBinding root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ebXMLReceiverBinding root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (NamespaceSupported root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (BusinessTransactionCharacteristics root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (MessagingCharacteristics root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ServiceBinding root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (CanSend root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (CanReceive root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Status root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ConversationConstraints root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Role root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SignatureTransforms root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (EncryptionTransforms root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Constituent root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Packaging root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Comment root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SimplePart root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SecurityDetails root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (TrustAnchors root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SecurityPolicy root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Binds to this namespace's Service; the message-header Service has its own fully
        /// qualified overload below, and the compiler chooses between them by the argument's
        /// declared class.
        /// </summary>
        public XRoot (Service root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Protocol root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SendingProtocol root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (ReceivingProtocol root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (AccessAuthentication root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (PersistDuration root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (HashFunction root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (Start root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (End root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Type here is the same class the Type getter casts to, not System.Type, so passing a
        /// System.Type value does not compile against this overload.
        /// </summary>
        public XRoot (Type root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (SecurityDetailsRef root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Inside this body, root refers to the parameter, which shadows the property of the same
        /// name. root.Untyped therefore reads the argument and never calls the root getter, whose
        /// field would still be null at this point.
        /// </summary>
        public XRoot (www.w3.org.Item1999.xlink.root root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// From here on, the overloads spell out full namespace paths, so that same-named classes
        /// such as the two Manifest classes bind to distinct constructors with identical bodies.
        /// </summary>
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Manifest root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Reference root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Schema root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageHeader root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Service root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageData root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.DuplicateElimination root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SyncReply root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageOrder root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.AckRequested root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Acknowledgment root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ErrorList root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Error root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusResponse root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.StatusRequest root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.PartyId root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.To root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.From root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Description root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.CPAId root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.ConversationId root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Action root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.MessageId root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.TimeToLive root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.SequenceNumber root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.RefToMessageId root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.Timestamp root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Takes the xmldsig Signature, as opposed to the collaboration-protocol Signature overload
        /// above. Both store the argument unchanged in rootObject, and the getter that later
        /// returns it differs (Signature1 versus Signature).
        /// </summary>
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.Signature root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.SignatureValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.SignedInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.CanonicalizationMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.SignatureMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.Reference root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.Transforms root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.Transform root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.DigestMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.DigestValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.KeyInfo root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.KeyValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.RetrievalMethod root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.X509Data root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.PGPData root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.SPKIData root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.Object root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.Manifest root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.SignatureProperties root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.SignatureProperty root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        /// <summary>
        /// Makes the Envelope the document root. Save then writes the envelope with whatever header
        /// and body content its Untyped tree holds at the time of the call.
        /// </summary>
        public XRoot (schemas.xmlsoap.org.soap.envelope.Envelope root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (schemas.xmlsoap.org.soap.envelope.Header root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (schemas.xmlsoap.org.soap.envelope.Body root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRoot (schemas.xmlsoap.org.soap.envelope.Fault root) {
            doc = new System.Xml.Linq.XDocument(root.Untyped);
            rootObject = root;
        }

        /// <summary>
        /// Returns the same XDocument instance that Save writes, not a copy, so edits made through
        /// it appear in later Save output. If the root element is replaced through it, rootObject
        /// is not updated and the getters keep returning the old typed object.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// Reads from the file path or URI in xmlFile, then asks XTypedServices.ToXTypedElement to
        /// map the root element through LinqToXsdTypeManager.Instance. Errors from XDocument.Load
        /// itself, such as a missing file or malformed XML, propagate unchanged; a null mapping
        /// result becomes LinqToXsdException.
        /// </summary>
        public static XRoot Load(string xmlFile) {
            // Uses the private constructor, so both fields start null and are filled in order
            // below: doc first, then rootObject.
            XRoot instance = new XRoot();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The local rootObject shadows the field of the same name. The field is assigned only
            // after the null check passes, so no returned instance ever carries a null typed root.
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootObject == null) {
                // Throwing here discards the instance along with its already loaded doc, so a
                // wrapper without a typed root never escapes to the caller.
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        /// <summary>
        /// Same steps as Load(string), with the options passed on to XDocument.Load. For example,
        /// LoadOptions.PreserveWhitespace keeps insignificant whitespace so Save can write it back,
        /// and SetLineInfo attaches line positions to the loaded nodes.
        /// </summary>
        public static XRoot Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRoot instance = new XRoot();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootObject == null) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        /// <summary>
        /// Reads from the caller's TextReader. This method does not dispose the reader, so the
        /// caller stays responsible for closing it.
        /// </summary>
        public static XRoot Load(System.IO.TextReader textReader) {
            XRoot instance = new XRoot();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootObject == null) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
	        return instance;
        }
        
        /// <summary>
        /// TextReader variant with LoadOptions; apart from the options forwarded to XDocument.Load,
        /// the mapping and the null check match the other loaders.
        /// </summary>
        public static XRoot Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRoot instance = new XRoot();
            instance.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootObject == null) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        /// <summary>
        /// There is no overload pairing an XmlReader with LoadOptions. Whitespace and similar
        /// handling come from the settings the caller used when creating the reader, and the caller
        /// still owns and disposes it.
        /// </summary>
        public static XRoot Load(System.Xml.XmlReader xmlReader) {
            XRoot instance = new XRoot();
            instance.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootObject == null) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        /// <summary>
        /// Parses text held in memory instead of reading a source. The text must be one complete
        /// XML document with a single root element; an empty or malformed string makes
        /// XDocument.Parse throw XmlException before the typed mapping is attempted.
        /// </summary>
        public static XRoot Parse(string text) {
            XRoot instance = new XRoot();
            instance.doc = System.Xml.Linq.XDocument.Parse(text);
            // The mapping step is identical across all Load and Parse overloads, so any change to
            // which type manager is used must be made in each of them to keep the overloads
            // consistent.
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootObject == null) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        /// <summary>
        /// Parse with LoadOptions; for example, SetLineInfo keeps line and column data on nodes,
        /// which error reporting can read later through IXmlLineInfo.
        /// </summary>
        public static XRoot Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRoot instance = new XRoot();
            instance.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement rootObject = Xml.Schema.Linq.XTypedServices.ToXTypedElement(instance.doc.Root, LinqToXsdTypeManager.Instance);
            if (rootObject == null) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            instance.rootObject = rootObject;
            return instance;
        }
        
        /// <summary>
        /// Writes doc, not rootObject. Changes made through the typed object appear in the file
        /// only when they were made on the same element tree that doc holds. Each Save overload is
        /// virtual, so a derived wrapper can change how the document is written.
        /// </summary>
        public virtual void Save(string fileName) {
            // doc is non-null on every instance produced by the shown constructors, Load or Parse,
            // so this call does not meet a null field.
            doc.Save(fileName);
        }
        
        /// <summary>
        /// Writes to the caller's TextWriter without disposing it; the caller decides when to flush
        /// and close it.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        /// <summary>
        /// The writer's own settings, such as indentation and encoding, shape the output. This
        /// method does not dispose the writer.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        /// <summary>
        /// SaveOptions.DisableFormatting writes the document without added indentation, and
        /// OmitDuplicateNamespaces drops namespace declarations repeated on nested elements.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// File variant taking SaveOptions; like Save(string), it writes doc to the given path
        /// using the chosen formatting options.
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
