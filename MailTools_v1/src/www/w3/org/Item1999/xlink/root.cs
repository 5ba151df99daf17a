/*
 * Typed wrapper for the xlink "root" element, which has no properties of its own, plus an
 * XRootNamespace holder for documents whose root is that element. The explicit conversion, the
 * TypeManager property and SetRoot all use the ebXML CPP/CPA type manager. root.Load and
 * root.Parse call the service overloads that take no type manager. The holder loads or parses a
 * document, then types its root in SetRoot, and throws when the root is not recognized.
 */
namespace www.w3.org.Item1999.xlink {
    using System.Diagnostics;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    /// <remarks/>
    public class root : XTypedElement, IXMetaData {
        
        /// <summary>
        /// A null element yields null. Any other element is wrapped as a root using the CPP/CPA
        /// type manager.
        /// </summary>
        public static explicit operator root(XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<root>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// There is no separate inner content type here, so construction sets nothing up. Clone
        /// uses the generic element copy for the same reason.
        /// </summary>
        public root() {
        }
        
        /// <summary>
        /// Qualified name that identifies this class: local name "root" in the xlink namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("root", "http://www.w3.org/1999/xlink");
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
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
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
        
        /// <summary>
        /// Unlike the conversion operator, Load and Parse pass no type manager to the services.
        /// </summary>
        public static root Load(string xmlFile) {
            return XTypedServices.Load<root>(xmlFile);
        }
        
        public static root Parse(string xml) {
            return XTypedServices.Parse<root>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<root>(this);
        }
        
        /// <summary>
        /// No child sequence is declared for this element, so the default content model is
        /// returned.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Same pattern as the other root holders, but with a single typed accessor for a root element.
    /// </summary>
    public class XRootNamespace {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XDocument doc;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedElement rootObject;
        
        /// <summary>
        /// Returns null when the loaded root was typed as some other class by the CPP/CPA type
        /// manager.
        /// </summary>
        public root root {
            get {
                return rootObject as root;
            }
        }
        
        private XRootNamespace() {
        }
        
        /// <summary>
        /// The document is built around root.Untyped. If that element has no parent, the document
        /// holds the same element rather than a copy.
        /// </summary>
        public XRootNamespace(root root) {
            doc = new XDocument(root.Untyped);
            rootObject = root;
        }
        
        public XDocument XDocument {
            get {
                return doc;
            }
        }
        
        /// <summary>
        /// Each Load and Parse overload follows the same order. It creates an empty holder, fills
        /// doc (which throws on unreadable XML before SetRoot is reached), and then types the root.
        /// </summary>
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
        /// A null result from the type manager becomes a LinqToXsdException, so a returned holder
        /// always has rootObject set.
        /// </summary>
        private static XRootNamespace SetRoot(XRootNamespace xRoot) {
            XTypedElement typedRoot = XTypedServices.ToXTypedElement(xRoot.doc.Root, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
            if (typedRoot == null) {
                throw new LinqToXsdException("Invalid root element in xml document.");
            }
            xRoot.rootObject = typedRoot;
            return xRoot;
        }
        
        /// <summary>
        /// Each Save overload writes the stored XDocument with the matching XDocument.Save
        /// overload.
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
