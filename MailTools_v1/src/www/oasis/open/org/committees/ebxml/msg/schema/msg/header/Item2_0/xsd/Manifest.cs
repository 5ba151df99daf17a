/*
 * Wraps an ebXML Manifest element in a typed object over an XElement. The Reference children
 * appear as a typed list that is created on demand, elements from other namespaces appear through
 * Any, and the id and version attributes appear as strings. The static constructor builds, once
 * per type, a map from child name to type and a finite-state machine that describes the allowed
 * child order. The explicit IXMetaData members hand both of these to the LinqToXsd runtime.
 * Instances come from the explicit XElement cast, Load, Parse or the constructor.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    
    
    /// <summary>
    ///XML Schema fragment:
    ///
    ///&lt;xsd:element name="Manifest"&gt;
    ///  &lt;xsd:complexType&gt;
    ///    &lt;xsd:sequence&gt;
    ///      &lt;xsd:element minOccurs="1" maxOccurs="unbounded" ref="tns:Reference"/&gt;
    ///      &lt;xsd:any minOccurs="0" maxOccurs="unbounded" namespace="##other" processContents="lax"/&gt;
    ///    &lt;/xsd:sequence&gt;
    ///    &lt;xsd:attribute ref="tns:id"/&gt;
    ///    &lt;xsd:attribute ref="tns:version"/&gt;
    ///  &lt;/xsd:complexType&gt;
    ///&lt;/xsd:element&gt;
    ///
    /// </summary>
    public class Manifest : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper that is created on the first read of Reference; it is null before
        /// that read and after null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Reference> ReferenceField;
        
        /// <summary>
        /// Shared by all Manifest instances and filled once by BuildElementDictionary; it holds one
        /// entry, from the qualified Reference name to the Reference type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Child-order machine shared by all instances, set by InitFSM. C# runs the static
        /// constructor before any instance or static member is used, so readers never see it unset.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// A null element converts to null rather than to an empty wrapper; any other element is
        /// converted through ToXTypedElement with the shared type manager.
        /// </summary>
        public static explicit operator Manifest(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Manifest>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it, so these steps must
        /// stay in this order. Dictionary.Add throws on a duplicate key, so the build step can run
        /// only once per type.
        /// </summary>
        static Manifest() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public Manifest() {
        }
        
        public System.Collections.Generic.IList<Reference> Reference {
            get {
                // The list is created lazily and bound to this element and the qualified Reference
                // name, so the getter never returns null.
                if ((this.ReferenceField == null)) {
                    this.ReferenceField = new Xml.Schema.Linq.XTypedList<Reference>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                }
                return this.ReferenceField;
            }
            set {
                // Assigning null only drops the cached wrapper; the next read creates a new one.
                if ((value == null)) {
                    this.ReferenceField = null;
                }
                else {
                    // If there is no wrapper yet, Initialize builds one from the given items. If a
                    // wrapper exists, SetList is called on it with those items, so references
                    // already handed out keep pointing at the same list object.
                    if ((this.ReferenceField == null)) {
                        this.ReferenceField = Xml.Schema.Linq.XTypedList<Reference>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.ReferenceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Has no setter and calls GetWildCards with the default wildcard on each read, so the
        /// result reflects the element's current children.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// The attribute is looked up by name in the msg-header namespace, not by a bare local
        /// name. The id attribute is parsed and written with the built-in xs:ID datatype; version,
        /// below, uses xs:string.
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
        /// The IXMetaData members are explicit interface implementations, so they can be reached
        /// only through an IXMetaData reference. They return the per-type static map and machine,
        /// the Manifest element name, the GlobalElement origin and the shared type manager.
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
                return System.Xml.Linq.XName.Get("Manifest", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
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
            // Untyped is the XElement this object wraps, so all three Save overloads write the
            // same element.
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
        public static Manifest Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Manifest>(xmlFile);
        }
        
        /// <summary>
        ///Parse a XML string, the XML string will be validated against the schema during the parsing.
        /// </summary>
        public static Manifest Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Manifest>(xml);
        }
        
        /// <summary>
        /// The return type is the base XTypedElement, so callers cast the result back to Manifest.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Manifest>(this);
        }
        
        /// <summary>
        /// Registers only the typed child. Elements from other namespaces are not in the map and
        /// are reached through Any.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Reference));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// State 1 is the start and accepts only Reference, which moves to 2. State 2 loops on more
        /// References or moves to 3 on an element from another namespace, and state 3 takes only
        /// further such elements. Because only states 2 and 3 accept, at least one Reference must
        /// come before any extension. Example: Reference, Reference, foreign goes 1→2→2→3 and is
        /// accepted. No children leaves the machine in 1 and is rejected, and a foreign first child
        /// has no transition from 1.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> states = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            states.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
            states.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Reference", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3)}));
            states.Add(3, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3)}));
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            2,
                            3}), states);
        }
    }
}
