/*
 * Wraps an ebXML Schema element that has no child elements and two attributes, location and
 * version, both looked up in the msg-header namespace. The static constructor builds an empty
 * child map and a machine that accepts only empty content, and the explicit IXMetaData members
 * expose both to the LinqToXsd runtime. Instances come from the XElement cast, Load, Parse or the
 * constructor, and can be written back with Save.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    
    
    /// <summary>
    ///XML Schema fragment:
    ///
    ///&lt;xsd:element name="Schema"&gt;
    ///  &lt;xsd:complexType&gt;
    ///    &lt;xsd:attribute use="required" type="xsd:anyURI" name="location"/&gt;
    ///    &lt;xsd:attribute type="tns:non-empty-string" name="version"/&gt;
    ///  &lt;/xsd:complexType&gt;
    ///&lt;/xsd:element&gt;
    ///
    /// </summary>
    public class Schema : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances and left empty, because Schema declares no child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Child-order machine shared by all instances; InitFSM sets it so that it accepts only
        /// empty content.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// A null element converts to null; any other element is converted through ToXTypedElement
        /// with the shared type manager.
        /// </summary>
        public static explicit operator Schema(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Schema>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The empty map is created before the build step runs, and InitFSM runs last. This mirrors
        /// the other typed elements, so the runtime always finds both a map and a machine.
        /// </summary>
        static Schema() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public Schema() {
        }
        
        /// <summary>
        /// The location attribute is parsed and written with the xs:anyURI datatype, so it is
        /// exposed as System.Uri.
        /// </summary>
        public System.Uri location {
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("location", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("location", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// The version attribute is handled with the built-in xs:string datatype.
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
        /// The explicit IXMetaData members can be reached only through the interface. They return
        /// the empty map, the Schema element name, the GlobalElement origin and the shared type
        /// manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.GlobalElement;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save the XML file to disk by specifying a file path
        /// </summary>
        public void Save(string xmlFile) {
            // Untyped is the wrapped XElement, so Save writes it with its attributes.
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
        public static Schema Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Schema>(xmlFile);
        }
        
        /// <summary>
        ///Parse a XML string, the XML string will be validated against the schema during the parsing.
        /// </summary>
        public static Schema Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Schema>(xml);
        }
        
        /// <summary>
        /// The return type is the base XTypedElement, so callers cast the result back to Schema.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Schema>(this);
        }
        
        /// <summary>
        /// Has no body because Schema declares no typed children; the map stays empty.
        /// </summary>
        private static void BuildElementDictionary() {
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// The transition table stays empty, start state 1 is the only accepting state, and 1 has
        /// no outgoing transitions. As a result, an element with no children ends in 1 and is
        /// accepted, while any child element has no transition and is rejected.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> states = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            1}), states);
        }
    }
}
