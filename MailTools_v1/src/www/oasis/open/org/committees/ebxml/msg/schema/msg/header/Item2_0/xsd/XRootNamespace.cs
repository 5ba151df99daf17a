/*
 * Holds an ebXML message-header XML document together with a typed object for its root element, so
 * one wrapper can carry whichever of the schema's element types is at the root. A document enters
 * in one of two ways. A public constructor builds a new XDocument around a typed element's Untyped
 * XML. Load or Parse reads XML and maps its root to a typed element through
 * LinqToXsdTypeManager.Instance, throwing if no mapping exists. The typed properties all read the
 * one shared rootObject field, and the Save overloads write the shared doc field.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    
    public class XRootNamespace {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Xml.Linq.XDocument doc;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedElement rootObject;
        
        /// <summary>
        /// Each typed property uses an "as" cast, so it returns null rather than throwing when the
        /// root is some other element type; for example, after parsing a document whose root maps
        /// to MessageHeader, this property returns null while MessageHeader returns the object.
        /// </summary>
        public Manifest Manifest {
            get {
                return this.rootObject as Manifest;
            }
        }
        
        public Reference Reference {
            get {
                return this.rootObject as Reference;
            }
        }
        
        public Schema Schema {
            get {
                return this.rootObject as Schema;
            }
        }
        
        public MessageHeader MessageHeader {
            get {
                return this.rootObject as MessageHeader;
            }
        }
        
        public Service Service {
            get {
                return this.rootObject as Service;
            }
        }
        
        public MessageData MessageData {
            get {
                return this.rootObject as MessageData;
            }
        }
        
        public DuplicateElimination DuplicateElimination {
            get {
                return this.rootObject as DuplicateElimination;
            }
        }
        
        public SyncReply SyncReply {
            get {
                return this.rootObject as SyncReply;
            }
        }
        
        public MessageOrder MessageOrder {
            get {
                return this.rootObject as MessageOrder;
            }
        }
        
        public AckRequested AckRequested {
            get {
                return this.rootObject as AckRequested;
            }
        }
        
        public Acknowledgment Acknowledgment {
            get {
                return this.rootObject as Acknowledgment;
            }
        }
        
        public ErrorList ErrorList {
            get {
                return this.rootObject as ErrorList;
            }
        }
        
        public Error Error {
            get {
                return this.rootObject as Error;
            }
        }
        
        public StatusResponse StatusResponse {
            get {
                return this.rootObject as StatusResponse;
            }
        }
        
        public StatusRequest StatusRequest {
            get {
                return this.rootObject as StatusRequest;
            }
        }
        
        public PartyId PartyId {
            get {
                return this.rootObject as PartyId;
            }
        }
        
        public To To {
            get {
                return this.rootObject as To;
            }
        }
        
        public From From {
            get {
                return this.rootObject as From;
            }
        }
        
        public Description Description {
            get {
                return this.rootObject as Description;
            }
        }
        
        public CPAId CPAId {
            get {
                return this.rootObject as CPAId;
            }
        }
        
        public ConversationId ConversationId {
            get {
                return this.rootObject as ConversationId;
            }
        }
        
        public Action Action {
            get {
                return this.rootObject as Action;
            }
        }
        
        public MessageId MessageId {
            get {
                return this.rootObject as MessageId;
            }
        }
        
        public TimeToLive TimeToLive {
            get {
                return this.rootObject as TimeToLive;
            }
        }
        
        public SequenceNumber SequenceNumber {
            get {
                return this.rootObject as SequenceNumber;
            }
        }
        
        public RefToMessageId RefToMessageId {
            get {
                return this.rootObject as RefToMessageId;
            }
        }
        
        public Timestamp Timestamp {
            get {
                return this.rootObject as Timestamp;
            }
        }
        
        /// <summary>
        /// Used only by the Load and Parse factories, which assign both doc and rootObject before
        /// returning; an instance made here and left unfilled would have null fields.
        /// </summary>
        private XRootNamespace() {
        }
        
        /// <summary>
        /// Each public constructor wraps root.Untyped in a fresh XDocument and keeps the typed
        /// object as rootObject, so the matching typed property returns it unchanged; a null
        /// argument fails with NullReferenceException on the Untyped access. LINQ to XML copies an
        /// element that already has a parent when it is added to a new container, so doc and root
        /// share nodes only when Untyped had no parent.
        /// </summary>
        public XRootNamespace(Manifest root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Reference root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Schema root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(MessageHeader root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Service root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(MessageData root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(DuplicateElimination root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(SyncReply root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(MessageOrder root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(AckRequested root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Acknowledgment root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(ErrorList root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Error root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(StatusResponse root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(StatusRequest root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(PartyId root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(To root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(From root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Description root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(CPAId root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(ConversationId root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Action root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(MessageId root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(TimeToLive root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(SequenceNumber root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(RefToMessageId root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        public XRootNamespace(Timestamp root) {
            this.doc = new System.Xml.Linq.XDocument(root.Untyped);
            this.rootObject = root;
        }
        
        /// <summary>
        /// Exposes the held document itself rather than a copy, so edits made through it are what
        /// the Save overloads later write.
        /// </summary>
        public System.Xml.Linq.XDocument XDocument {
            get {
                return this.doc;
            }
        }
        
        /// <summary>
        /// Treats the string as a file path or URI, not as XML text (Parse handles text), reads it
        /// into a new document, and then derives the typed root from that document's root element.
        /// </summary>
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace x = new XRootNamespace();
            x.doc = System.Xml.Linq.XDocument.Load(xmlFile);
            // The type manager picks the typed class for the root element; a null result means the
            // root element is not one it recognises.
            Xml.Schema.Linq.XTypedElement root = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            // Rejecting an unmapped root here keeps rootObject non-null for every loaded instance;
            // without the check, every typed property would quietly return null.
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            x.rootObject = root;
            return x;
        }
        
        /// <summary>
        /// Identical to the path-only overload except that options such as whitespace preservation
        /// or line info go straight to XDocument.Load; the root mapping and the exception for an
        /// unknown root are the same.
        /// </summary>
        public static XRootNamespace Load(string xmlFile, System.Xml.Linq.LoadOptions options) {
            XRootNamespace x = new XRootNamespace();
            x.doc = System.Xml.Linq.XDocument.Load(xmlFile, options);
            Xml.Schema.Linq.XTypedElement root = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            x.rootObject = root;
            return x;
        }
        
        /// <summary>
        /// Reads the whole document from the caller's TextReader; this method neither closes nor
        /// disposes the reader, so the caller still owns it.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace x = new XRootNamespace();
            x.doc = System.Xml.Linq.XDocument.Load(textReader);
            Xml.Schema.Linq.XTypedElement root = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            x.rootObject = root;
            return x;
        }
        
        /// <summary>
        /// The TextReader path with LoadOptions passed through to XDocument.Load; everything after
        /// loading matches the other factories.
        /// </summary>
        public static XRootNamespace Load(System.IO.TextReader textReader, System.Xml.Linq.LoadOptions options) {
            XRootNamespace x = new XRootNamespace();
            x.doc = System.Xml.Linq.XDocument.Load(textReader, options);
            Xml.Schema.Linq.XTypedElement root = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            x.rootObject = root;
            return x;
        }
        
        /// <summary>
        /// Loads from an XmlReader the caller supplies, so that reader's own settings govern the
        /// parse; the reader is not disposed here.
        /// </summary>
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace x = new XRootNamespace();
            x.doc = System.Xml.Linq.XDocument.Load(xmlReader);
            Xml.Schema.Linq.XTypedElement root = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            x.rootObject = root;
            return x;
        }
        
        /// <summary>
        /// Takes the XML markup itself as the string, unlike Load(string), which takes a location;
        /// a root that the type manager cannot map throws LinqToXsdException after parsing
        /// succeeds.
        /// </summary>
        public static XRootNamespace Parse(string text) {
            XRootNamespace x = new XRootNamespace();
            x.doc = System.Xml.Linq.XDocument.Parse(text);
            Xml.Schema.Linq.XTypedElement root = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            x.rootObject = root;
            return x;
        }
        
        /// <summary>
        /// Parse with LoadOptions passed to XDocument.Parse, for example to keep insignificant
        /// whitespace or record line info; the typed-root step is unchanged.
        /// </summary>
        public static XRootNamespace Parse(string text, System.Xml.Linq.LoadOptions options) {
            XRootNamespace x = new XRootNamespace();
            x.doc = System.Xml.Linq.XDocument.Parse(text, options);
            Xml.Schema.Linq.XTypedElement root = Xml.Schema.Linq.XTypedServices.ToXTypedElement(x.doc.Root, LinqToXsdTypeManager.Instance);
            if ((root == null)) {
                throw new Xml.Schema.Linq.LinqToXsdException("Invalid root element in xml document.");
            }
            x.rootObject = root;
            return x;
        }
        
        /// <summary>
        /// Every Save overload writes doc, not rootObject, so edits made through the typed object
        /// show up in the output only when that object's Untyped element is the same node held in
        /// doc.
        /// </summary>
        public virtual void Save(string fileName) {
            this.doc.Save(fileName);
        }
        
        /// <summary>
        /// Writes to the caller's TextWriter; this method does not flush or close the writer, so
        /// any of that is left to the caller.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter) {
            this.doc.Save(textWriter);
        }
        
        /// <summary>
        /// Writes through the caller's XmlWriter, whose settings control encoding and formatting of
        /// the output.
        /// </summary>
        public virtual void Save(System.Xml.XmlWriter writer) {
            this.doc.Save(writer);
        }
        
        /// <summary>
        /// The SaveOptions value passes straight to XDocument.Save, for example to turn off
        /// indentation for the TextWriter output.
        /// </summary>
        public virtual void Save(System.IO.TextWriter textWriter, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(textWriter, options);
        }
        
        /// <summary>
        /// The file-name save with SaveOptions passed through to XDocument.Save unchanged.
        /// </summary>
        public virtual void Save(string fileName, System.Xml.Linq.SaveOptions options) {
            this.doc.Save(fileName, options);
        }
    }
}
