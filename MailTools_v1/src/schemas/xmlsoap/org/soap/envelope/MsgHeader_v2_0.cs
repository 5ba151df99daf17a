/*
 * Typed LINQ to XSD wrappers for the SOAP envelope namespace. Fault keeps its data in an inner
 * FaultType and forwards each public property to it. XRootNamespace holds an XDocument together
 * with one typed view of its root element, which may be an Envelope, Header, Body or Fault. Every
 * Load and Parse overload first fills the document and then calls SetRoot, which types the root
 * through the ebXML message header type manager and throws if no typed class matches. The four
 * typed accessors cast that single stored root, so only the accessor matching the root's actual
 * class returns non-null.
 */
namespace schemas.xmlsoap.org.soap.envelope {
    using System.Diagnostics;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    /// <remarks/>
    public class Fault : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Inner FaultType that holds the element's data; every property below reads and writes
        /// through it. Both constructors set it through SetInnerType, so it is never null on a
        /// constructed Fault.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private FaultType ContentField;
        
        /// <summary>
        /// A null element yields null instead of throwing. Otherwise the element is wrapped as a
        /// Fault over FaultType, using the ebXML message header type manager.
        /// </summary>
        public static explicit operator Fault(XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<Fault, FaultType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        public Fault() {
            SetInnerType(new FaultType());
        }
        
        public Fault(FaultType content) {
            SetInnerType(content);
        }
        
        public override XElement Untyped {
            get {
                return base.Untyped;
            }
            // Both the wrapper and the inner content are pointed at the new element. If only the
            // base were updated, faultcode, faultstring and the other properties would keep
            // reading the old element through ContentField.
            set {
                base.Untyped = value;
                ContentField.Untyped = value;
            }
        }
        
        public FaultType Content {
            get {
                return ContentField;
            }
        }
        
        /// <remarks/>
        public System.Xml.XmlQualifiedName faultcode {
            get {
                return ContentField.faultcode;
            }
            set {
                ContentField.faultcode = value;
            }
        }
        
        /// <remarks/>
        public string faultstring {
            get {
                return ContentField.faultstring;
            }
            set {
                ContentField.faultstring = value;
            }
        }
        
        /// <remarks/>
        public System.Uri faultactor {
            get {
                return ContentField.faultactor;
            }
            set {
                ContentField.faultactor = value;
            }
        }
        
        /// <remarks/>
        public detail detail {
            get {
                return ContentField.detail;
            }
            set {
                ContentField.detail = value;
            }
        }
        
        /// <summary>
        /// Fault declares no child elements of its own, so the element map comes from the inner
        /// content through its IXMetaData view.
        /// </summary>
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                IXMetaData metaData = Content;
                return metaData.LocalElementsDictionary;
            }
        }
        
        XTypedElement IXMetaData.Content {
            get {
                return Content;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Fault", "http://schemas.xmlsoap.org/soap/envelope/");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static Fault Load(string xmlFile) {
            return XTypedServices.Load<Fault, FaultType>(xmlFile, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        public static Fault Parse(string xml) {
            return XTypedServices.Parse<Fault, FaultType>(xml, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Only the content is cloned, and the copy is wrapped in a new Fault, so the clone does
        /// not share an inner object with this instance.
        /// </summary>
        public override XTypedElement Clone() {
            return new Fault((FaultType)Content.Clone());
        }
        
        /// <summary>
        /// The parameter shadows the field, which is why the assignment uses this.ContentField. The
        /// field must be assigned before SetName runs, because SetName receives the stored value
        /// rather than the argument.
        /// </summary>
        private void SetInnerType(FaultType ContentField) {
            this.ContentField = (FaultType)XTypedServices.GetCloneIfRooted(ContentField);
            XTypedServices.SetName(this, this.ContentField);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Pairs an XDocument with the typed object for its root element. The public constructors build
    /// both from a typed root, while Load and Parse build both from XML text.
    /// </summary>
    public class XRootNamespace {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Uses an "as" cast, so this is null whenever the root is a Header, Body or Fault. For
        /// example, a document whose root is a SOAP Body returns non-null only from the Body
        /// property.
        /// </summary>
        public Envelope Envelope {
            get {
                return rootObject as Envelope;
            }
        }
        
        public Header Header {
            get {
                return rootObject as Header;
            }
        }
        
        public Body Body {
            get {
                return rootObject as Body;
            }
        }
        
        public Fault Fault {
            get {
                return rootObject as Fault;
            }
        }
        
        /// <summary>
        /// Used only by Load and Parse. The instance starts with both fields null until the
        /// document is read and SetRoot fills rootObject.
        /// </summary>
        private XRootNamespace() {
        }
        
        public XRootNamespace(Envelope root) {
            // LINQ to XML adds an element directly if it has no parent, and copies it if it has
            // one. In the first case doc holds the same element the typed root wraps, so later
            // edits through the typed root appear when the document is saved.
            doc = new XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Header root) {
            doc = new XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Body root) {
            doc = new XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XRootNamespace(Fault root) {
            doc = new XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XDocument XDocument {
            get {
                return doc;
            }
        }
        
        public static XRootNamespace Load(string xmlFile) {
            XRootNamespace xRoot = new XRootNamespace();
            xRoot.doc = XDocument.Load(xmlFile);
            return SetRoot(xRoot);
        }
        
        public static XRootNamespace Load(string xmlFile, LoadOptions options) {
            XRootNamespace xRoot = new XRootNamespace();
            xRoot.doc = XDocument.Load(xmlFile, options);
            return SetRoot(xRoot);
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader) {
            XRootNamespace xRoot = new XRootNamespace();
            xRoot.doc = XDocument.Load(textReader);
            return SetRoot(xRoot);
        }
        
        public static XRootNamespace Load(System.IO.TextReader textReader, LoadOptions options) {
            XRootNamespace xRoot = new XRootNamespace();
            xRoot.doc = XDocument.Load(textReader, options);
            return SetRoot(xRoot);
        }
        
        public static XRootNamespace Load(System.Xml.XmlReader xmlReader) {
            XRootNamespace xRoot = new XRootNamespace();
            xRoot.doc = XDocument.Load(xmlReader);
            return SetRoot(xRoot);
        }
        
        public static XRootNamespace Parse(string text) {
            XRootNamespace xRoot = new XRootNamespace();
            xRoot.doc = XDocument.Parse(text);
            return SetRoot(xRoot);
        }
        
        public static XRootNamespace Parse(string text, LoadOptions options) {
            XRootNamespace xRoot = new XRootNamespace();
            xRoot.doc = XDocument.Parse(text, options);
            return SetRoot(xRoot);
        }
        
        /// <summary>
        /// Looks up the typed class for the root element's name through the ebXML message header
        /// type manager. A root it does not recognize yields null, which is turned into a
        /// LinqToXsdException so that rootObject is never left unset after a successful load.
        /// </summary>
        private static XRootNamespace SetRoot(XRootNamespace xRoot) {
            XTypedElement typedRoot = XTypedServices.ToXTypedElement(xRoot.doc.Root, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
            if (typedRoot == null) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = typedRoot;
            return xRoot;
        }
        
        /// <summary>
        /// Writes doc, not rootObject. Typed-object edits are therefore saved only to the extent
        /// that rootObject wraps doc.Root.
        /// </summary>
        public virtual void Save(string fileName) {
            doc.Save(fileName);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter) {
            doc.Save(textWriter);
        }
        
        public virtual void Save(System.Xml.XmlWriter writer) {
            doc.Save(writer);
        }
        
        public virtual void Save(System.IO.TextWriter textWriter, SaveOptions options) {
            doc.Save(textWriter, options);
        }
        
        public virtual void Save(string fileName, SaveOptions options) {
            doc.Save(fileName, options);
        }
    }
}
