/*
 * Wraps an ebXML Reference element in a typed object over an XElement. Schema and Description
 * children appear as two lazily created typed lists, and children from other namespaces appear
 * through Any. The id attribute is in the msg-header namespace, while type, href and role are in
 * the XLink namespace. A static map from child name to type and a child-order machine are built
 * once per type, and the runtime reads them through the explicit IXMetaData members. Instances
 * come from the XElement cast, Load, Parse or the constructor.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    
    
    /// <summary>
    ///XML Schema fragment:
    ///
    ///&lt;xsd:element name="Reference"&gt;
    ///  &lt;xsd:complexType&gt;
    ///    &lt;xsd:sequence&gt;
    ///      &lt;xsd:element minOccurs="0" maxOccurs="unbounded" ref="tns:Schema"/&gt;
    ///      &lt;xsd:element minOccurs="0" maxOccurs="unbounded" ref="tns:Description"/&gt;
    ///      &lt;xsd:any minOccurs="0" maxOccurs="unbounded" namespace="##other" processContents="lax"/&gt;
    ///    &lt;/xsd:sequence&gt;
    ///    &lt;xsd:attribute ref="tns:id"/&gt;
    ///    &lt;xsd:attribute ref="xlink:type" fixed="simple"/&gt;
    ///    &lt;xsd:attribute ref="xlink:href" use="required"/&gt;
    ///    &lt;xsd:attribute ref="xlink:role"/&gt;
    ///    &lt;xsd:anyAttribute namespace="##other" processContents="lax"/&gt;
    ///  &lt;/xsd:complexType&gt;
    ///&lt;/xsd:element&gt;
    ///
    /// </summary>
    public class Reference : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached wrapper for the Schema children; it is null until the first read of Schema and
        /// after null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Schema> SchemaField;
        
        /// <summary>
        /// Cached wrapper for the Description children, with the same lazy lifecycle as
        /// SchemaField.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Description> DescriptionField;
        
        /// <summary>
        /// Shared by all Reference instances; it maps the qualified Schema and Description names to
        /// their types and is filled once by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Child-order machine shared by all instances, set by InitFSM during the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// A null element converts to null; any other element is converted through ToXTypedElement
        /// with the shared type manager.
        /// </summary>
        public static explicit operator Reference(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Reference>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary is created before BuildElementDictionary adds its two entries; reversing
        /// the order would add to a null field. Dictionary.Add throws on a duplicate name, so these
        /// steps run only once per type.
        /// </summary>
        static Reference() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public Reference() {
        }
        
        public System.Collections.Generic.IList<Schema> Schema {
            get {
                // The wrapper is created on first read and bound to this element and the qualified
                // Schema name, so the getter never returns null.
                if ((this.SchemaField == null)) {
                    this.SchemaField = new Xml.Schema.Linq.XTypedList<Schema>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                }
                return this.SchemaField;
            }
            set {
                // Assigning null only discards the cached wrapper; the next read builds a new one.
                if ((value == null)) {
                    this.SchemaField = null;
                }
                else {
                    // With no wrapper yet, Initialize builds one from the given items; otherwise
                    // SetList is called on the existing wrapper, which keeps the same list object.
                    if ((this.SchemaField == null)) {
                        this.SchemaField = Xml.Schema.Linq.XTypedList<Schema>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.SchemaField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Follows the same lazy and setter rules as Schema, bound to the qualified Description
        /// name.
        /// </summary>
        public System.Collections.Generic.IList<Description> Description {
            get {
                if ((this.DescriptionField == null)) {
                    this.DescriptionField = new Xml.Schema.Linq.XTypedList<Description>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                }
                return this.DescriptionField;
            }
            set {
                if ((value == null)) {
                    this.DescriptionField = null;
                }
                else {
                    if ((this.DescriptionField == null)) {
                        this.DescriptionField = Xml.Schema.Linq.XTypedList<Description>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.DescriptionField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only and evaluated on each access through GetWildCards with the default wildcard.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// The id attribute is looked up by name in the msg-header namespace and handled with the
        /// built-in xs:ID datatype.
        /// </summary>
        public string id {
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// The type, href and role attributes are looked up in the XLink namespace, unlike id. The
        /// type attribute is parsed and written as xs:string.
        /// </summary>
        public string type {
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("type", "http://www.w3.org/1999/xlink"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("type", "http://www.w3.org/1999/xlink"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The href and role attributes both go through the xs:anyURI datatype, so they are exposed
        /// as System.Uri rather than string.
        /// </summary>
        public System.Uri href {
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("href", "http://www.w3.org/1999/xlink"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("href", "http://www.w3.org/1999/xlink"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        public System.Uri role {
            get {
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("role", "http://www.w3.org/1999/xlink"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("role", "http://www.w3.org/1999/xlink"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// The explicit IXMetaData members can be reached only through the interface. They return
        /// the static map and machine, the Reference element name, the GlobalElement origin and the
        /// shared type manager.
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
                return System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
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
            // Untyped is the wrapped XElement, so each Save overload writes this element together
            // with its children and attributes.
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
        public static Reference Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Reference>(xmlFile);
        }
        
        /// <summary>
        ///Parse a XML string, the XML string will be validated against the schema during the parsing.
        /// </summary>
        public static Reference Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Reference>(xml);
        }
        
        /// <summary>
        /// The return type is the base XTypedElement, so callers cast the result back to Reference.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Reference>(this);
        }
        
        /// <summary>
        /// Registers the two typed children. Elements from other namespaces are left out and
        /// reached through Any.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Schema));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Description));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// States 1 and 2 both move to 2 on Schema, to 3 on Description, and to 4 on an element
        /// from another namespace. State 3 accepts only Description or foreign elements, and state
        /// 4 accepts only foreign elements. This enforces the order Schema, then Description, then
        /// extensions, each any number of times. Example: Schema, Schema, Description, foreign goes
        /// 1→2→2→3→4 and is accepted. Description then Schema goes 1→3, and 3 has no Schema
        /// transition, so it is rejected.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> states = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            states.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 4)}));
            states.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Schema", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2),
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 4)}));
            states.Add(3, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 4)}));
            states.Add(4, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 4)}));
            // Every state accepts, so a Reference with no children, or one that stops after any
            // run of children, is valid.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            1,
                            2,
                            3,
                            4}), states);
        }
    }
}
