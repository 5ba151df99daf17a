/*
 * Wraps the TransportClientSecurity element of the cpp-cpa-2_0 schema as a typed object with three
 * single child elements and a repeating EncryptionAlgorithm list. A static constructor fills a
 * name-to-type map and a sequence content model once per process. The IXMetaData members hand both
 * to the LINQ to XSD runtime, which uses them to know each child's type and order. Single children
 * are read by finding and casting the named XElement and written through SetElement, while the
 * list is a lazily created view over the repeated children.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.IO;
    
    
    /// <summary>
    ///Transport layer Client Authentication
    ///</summary>
    public class TransportClientSecurity :XTypedElement, IXMetaData {
        /// <summary>
        /// Cached list view over the EncryptionAlgorithm children; it is null until the getter
        /// first runs or after null is assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<EncryptionAlgorithm> EncryptionAlgorithmField;
        
        /// <summary>
        /// Maps each child element name to its CLR type; it is static, so one map serves every
        /// instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model fixing the child order TransportSecurityProtocol, ClientCertificateRef,
        /// ServerSecurityDetailsRef, EncryptionAlgorithm.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Returns null for a null element, otherwise lets XTypedServices build the typed wrapper
        /// through the global type manager.
        /// </summary>
        public static explicit operator TransportClientSecurity(XElement xe) {
            if (xe == null) {
                return default(TransportClientSecurity);
            }
            return XTypedServices.ToXTypedElement<TransportClientSecurity>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }
        
        static TransportClientSecurity() {
            // The map must exist before BuildElementDictionary runs, since that method adds to it
            // and would fail on a null field.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The four names here match the four entries in the map, listed in the order the
            // children appear.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                    new NamedContentModelEntity(XName.Get("TransportSecurityProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("ClientCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("ServerSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public TransportClientSecurity() {
        }
        
        /// <summary>
        ///Type of transport interface and specific version of the transport protocol.
        ///
        ///When a transport is not known the default is http.
        ///</summary>
        public protocoltype TransportSecurityProtocol {
            get {
                // The child found by name is converted with protocoltype's explicit operator; the
                // same find-and-cast pattern serves the other two single children.
                XElement xe = (XElement)Element(XName.Get("TransportSecurityProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((protocoltype)(xe));
            }
            set {
                // SetElement writes the wrapped child under this name; the other single-child
                // setters do the same with their own names.
                SetElement(XName.Get("TransportSecurityProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///If a client certificate is used, the name of certificate is defined here
        ///</summary>
        public CertificateReftype ClientCertificateRef {
            get {
                XElement xe = (XElement)Element(XName.Get("ClientCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((CertificateReftype)(xe));
            }
            set {
                SetElement(XName.Get("ClientCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///SecurityDetails that describe how to authenticate the server
        ///</summary>
        public SecurityDetailsReftype ServerSecurityDetailsRef {
            get {
                XElement xe = (XElement)Element(XName.Get("ServerSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((SecurityDetailsReftype)(xe));
            }
            set {
                SetElement(XName.Get("ServerSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public System.Collections.Generic.IList<EncryptionAlgorithm> EncryptionAlgorithm {
            get {
                // Creates the list view on first access and reuses it, so repeated reads return
                // the same object bound to this element.
                if ((EncryptionAlgorithmField == null)) {
                    EncryptionAlgorithmField = new XTypedList<EncryptionAlgorithm>(this, LinqToXsdTypeManager.Instance, XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return EncryptionAlgorithmField;
            }
            set {
                // Assigning null drops only the cached view; the next read builds a fresh one.
                if ((value == null)) {
                    EncryptionAlgorithmField = null;
                }
                else if ((EncryptionAlgorithmField == null)) {
                    // With no cached view, Initialize builds one bound to this element from the
                    // given items.
                    EncryptionAlgorithmField = XTypedList<EncryptionAlgorithm>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                else {
                    // With a view already cached, SetList replaces its contents with the given
                    // items instead of making a new view.
                    XTypedServices.SetList(EncryptionAlgorithmField, value);
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("TransportClientSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Saves the untyped element behind the wrapper, including any child elements set through
        /// the properties.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse return the document root typed as TransportClientSecurity.
        /// </summary>
        public static TransportClientSecurity Load(string xmlFile) {
            return XTypedServices.Load<TransportClientSecurity>(xmlFile);
        }
        
        public static TransportClientSecurity Parse(string xml) {
            return XTypedServices.Parse<TransportClientSecurity>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called once from the static constructor; Dictionary.Add throws on a repeated key, so
        /// each child name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("TransportSecurityProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(XName.Get("ClientCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CertificateReftype));
            localElementDictionary.Add(XName.Get("ServerSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SecurityDetailsReftype));
            localElementDictionary.Add(XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(EncryptionAlgorithm));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor, unlike Endpoint,
        /// which has no children.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
