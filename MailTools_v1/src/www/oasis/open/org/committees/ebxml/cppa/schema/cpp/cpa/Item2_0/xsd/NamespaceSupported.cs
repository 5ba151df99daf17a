/*
 * Wraps a NamespaceSupported element whose text content is an xs:anyURI and which carries a
 * location URI attribute and a version string attribute. All three are read and written directly
 * on the underlying XElement. Instances come from the explicit conversion, Load or Parse, and
 * ebXMLReceiverBinding exposes them as a list of its children. The Save overloads, Clone and the
 * IXMetaData members follow the same pattern as BusinessTransactionCharacteristics.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    public class NamespaceSupported : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// A null element converts to null. Any other element is wrapped using the shared type
        /// manager.
        /// </summary>
        public static explicit operator NamespaceSupported(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<NamespaceSupported>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public NamespaceSupported() {
        }
        
        /// <summary>
        /// Reads the element's own text from Untyped, not an attribute, and parses it as xs:anyURI
        /// into a System.Uri. The setter replaces that text through the same datatype.
        /// </summary>
        public System.Uri TypedValue {
            get {
                System.Xml.Linq.XElement e = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        public System.Uri location {
            get {
                // The location attribute is namespace-qualified and also parsed as anyURI. There
                // is no null guard before ParseValue, so the result for a missing attribute
                // depends on that call.
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("location", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("location", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        public string version {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Parsed as plain xs:string, so the version text comes back as written, with no
                // format checking here.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// This qualified name is the one ebXMLReceiverBinding registers for this type in its child
        /// dictionary and content model.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the wrapped element, including its text content and attributes.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static NamespaceSupported Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<NamespaceSupported>(xmlFile);
        }
        
        public static NamespaceSupported Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<NamespaceSupported>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<NamespaceSupported>(this);
        }
        
        /// <summary>
        /// Returns the default content model because the element holds only text and attributes,
        /// with no child elements.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
