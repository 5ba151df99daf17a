/*
 * Gives typed read and write access to an ebXML Acknowledgment element on top of the LINQ to XSD
 * XTypedElement base. Most properties read or write the underlying XML on every call and keep no
 * copy of their own; only the Reference list wrapper is cached. Instances come from the explicit
 * XElement conversion, from Load or Parse, or from the parameterless constructor, and leave
 * through the Save overloads or Clone. A static constructor fills two class-wide tables, a
 * child-name-to-type dictionary and an ordered content model, and the library reads both through
 * the IXMetaData members. Timestamp, RefToMessageId and From live in the ebXML header namespace,
 * Reference in the XML Signature namespace, and mustUnderstand and actor in the SOAP envelope
 * namespace.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    
    
    /// <summary>
    ///XML Schema fragment:
    ///
    ///&lt;xsd:element xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" name="Acknowledgment" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"&gt;
    ///  &lt;xsd:complexType&gt;
    ///    &lt;xsd:sequence&gt;
    ///      &lt;xsd:element ref="tns:Timestamp"/&gt;
    ///      &lt;xsd:element ref="tns:RefToMessageId"/&gt;
    ///      &lt;xsd:element ref="tns:From" minOccurs="0"/&gt;
    ///      &lt;xsd:element ref="ds:Reference" maxOccurs="unbounded" minOccurs="0"/&gt;
    ///    &lt;/xsd:sequence&gt;
    ///    &lt;xsd:attribute ref="soap:mustUnderstand"/&gt;
    ///    &lt;xsd:attribute ref="soap:actor"/&gt;
    ///    &lt;xsd:attribute ref="tns:version"/&gt;
    ///    &lt;xsd:attribute ref="tns:id"/&gt;
    ///  &lt;/xsd:complexType&gt;
    ///&lt;/xsd:element&gt;
    ///
    /// </summary>
    public class Acknowledgment : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cache for the Reference list wrapper; it is null until the Reference getter first runs,
        /// and again after Reference is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<www.w3.org.Item2000.Item09.xmldsig.Reference> ReferenceField;
        
        /// <summary>
        /// Shared by all instances, this maps each child element's qualified name to the CLR type
        /// used for it; BuildElementDictionary fills it once from the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the ordered sequence Timestamp, RefToMessageId, From, Reference, matching the
        /// schema's xsd:sequence; it is built once in the static constructor and handed out by
        /// GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps an existing XElement as an Acknowledgment through the shared type manager; a null
        /// element gives null rather than a wrapper, so the result of a lookup for a missing child
        /// can be cast directly.
        /// </summary>
        public static explicit operator Acknowledgment(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Acknowledgment>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must be created before
        /// BuildElementDictionary adds to it, or those Add calls would hit a null reference.
        /// </summary>
        static Acknowledgment() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Entries follow schema order and carry only names; the occurrence limits, such as the
            // optional From or the unbounded Reference, are not encoded in this sequence.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        /// <summary>
        /// The body adds nothing, so Timestamp and RefToMessageId, which the schema requires, have
        /// to be set by the caller.
        /// </summary>
        public Acknowledgment() {
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:element xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" name="Timestamp" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public Timestamp Timestamp {
            // Looks up the Timestamp child in the ebXML header namespace on every call and
            // converts it through Timestamp's explicit XElement conversion; nothing is cached
            // between calls.
            get {
                System.Xml.Linq.XElement element = this.Element(System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((Timestamp)(element));
            }
            // Writes through SetElement under the same qualified name the getter reads, so both
            // strings must stay identical or a written value would not be read back.
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:element xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" name="RefToMessageId" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public RefToMessageId RefToMessageId {
            // Uses the same lookup-and-convert pattern as Timestamp, keyed on RefToMessageId in
            // the ebXML header namespace.
            get {
                System.Xml.Linq.XElement element = this.Element(System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((RefToMessageId)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:element xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" name="From" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public From From {
            // From is optional in the schema; the getter uses the same lookup-and-convert pattern
            // as Timestamp.
            get {
                System.Xml.Linq.XElement element = this.Element(System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((From)(element));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:element xmlns:ds="http://www.w3.org/2000/09/xmldsig#" ref="ds:Reference" maxOccurs="unbounded" minOccurs="0"/&gt;
        ///
        /// </summary>
        public System.Collections.Generic.IList<www.w3.org.Item2000.Item09.xmldsig.Reference> Reference {
            // On first read, builds the list wrapper bound to this element and the xmldsig
            // Reference name; later reads return the cached wrapper, so repeated reads share one
            // list object.
            get {
                if ((this.ReferenceField == null)) {
                    this.ReferenceField = new Xml.Schema.Linq.XTypedList<www.w3.org.Item2000.Item09.xmldsig.Reference>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.ReferenceField;
            }
            // Handles three cases. Null drops the cached wrapper, so the next read builds a new
            // one. A value with no wrapper yet creates one through Initialize from the given
            // items. Otherwise SetList replaces the contents of the existing wrapper, which stays
            // the same object for earlier readers.
            set {
                if ((value == null)) {
                    this.ReferenceField = null;
                }
                else {
                    if ((this.ReferenceField == null)) {
                        this.ReferenceField = Xml.Schema.Linq.XTypedList<www.w3.org.Item2000.Item09.xmldsig.Reference>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.ReferenceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:attribute xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" type="xsd:ID" name="id" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public string id {
            get {
                // id is looked up as a qualified attribute in the ebXML header namespace and
                // parsed with the built-in xsd:ID datatype.
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:attribute xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" type="xsd:string" name="version" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public string version {
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:attribute xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" type="xsd:int" name="mustUnderstand" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public bool mustUnderstand {
            get {
                // mustUnderstand lives in the SOAP envelope namespace; reading parses it as
                // xsd:boolean, which accepts true, false, 1 and 0.
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Writing stores an integer under the xsd:int datatype instead: true becomes 1 and
                // false becomes 0, and the boolean getter reads each back as the same value.
                this.SetAttribute(System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"), (value ? 1 : 0), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:attribute xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" type="xsd:anyURI" name="actor" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public System.Uri actor {
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("actor", "http://schemas.xmlsoap.org/soap/envelope/"));
                // actor, in the SOAP envelope namespace, is parsed as xsd:anyURI into a
                // System.Uri.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("actor", "http://schemas.xmlsoap.org/soap/envelope/"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name of the global Acknowledgment element in the ebXML header
                // namespace.
                return System.Xml.Linq.XName.Get("Acknowledgment", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the type as generated from a global element declaration.
                return Xml.Schema.Linq.SchemaOrigin.GlobalElement;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // The same singleton type manager used by the conversion operator and the
                // Reference list.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save the XML file to disk by specifying a file path
        /// </summary>
        public void Save(string xmlFile) {
            // Each Save overload writes the underlying untyped XElement, so the output is exactly
            // the current XML tree behind this wrapper.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Save the XML file to disk by specifying a TextWriter
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Save the XML file to disk by specifying a XmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Load a XML file from disk, the loaded XML will be validated against the schema during loading
        /// </summary>
        public static Acknowledgment Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Acknowledgment>(xmlFile);
        }
        
        /// <summary>
        ///Parse a XML string, the XML string will be validated against the schema during the parsing.
        /// </summary>
        public static Acknowledgment Parse(string xml) {
            // Load and Parse both return a typed Acknowledgment through the generic XTypedServices
            // helpers.
            return Xml.Schema.Linq.XTypedServices.Parse<Acknowledgment>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a copy wrapped as Acknowledgment; callers must cast it back from the base
            // XTypedElement return type.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Acknowledgment>(this);
        }
        
        /// <summary>
        /// Registers each child name with its CLR type. Dictionary.Add throws on a duplicate key,
        /// so this must run only once, and only the static constructor calls it.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Timestamp));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(RefToMessageId));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(From));
            // Reference is registered under the XML Signature namespace and maps to the xmldsig
            // Reference type rather than a type in this namespace.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Reference));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the sequence built by the static constructor, the same object for every
            // instance.
            return contentModel;
        }
    }
}
