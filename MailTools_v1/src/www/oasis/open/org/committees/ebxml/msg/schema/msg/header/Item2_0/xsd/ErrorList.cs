/*
 * Gives typed access to an ebXML ErrorList element: one or more Error children in the ebXML header
 * namespace, optionally followed by elements from other namespaces, plus the mustUnderstand,
 * version, highestSeverity and id attributes. Properties read and write the underlying XML on each
 * call, apart from the cached Error list wrapper. The static constructor builds a child-name
 * dictionary and a finite-state machine over child names. Both are exposed through IXMetaData, and
 * the machine encodes the order and counts the schema requires in place of a plain content model.
 * Instances enter through the XElement conversion, Load, Parse or the constructor, and leave
 * through Save or Clone.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    
    
    /// <summary>
    ///XML Schema fragment:
    ///
    ///&lt;xsd:element xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" name="ErrorList" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"&gt;
    ///  &lt;xsd:complexType&gt;
    ///    &lt;xsd:sequence&gt;
    ///      &lt;xsd:element minOccurs="1" maxOccurs="unbounded" ref="tns:Error"/&gt;
    ///      &lt;xsd:any minOccurs="0" maxOccurs="unbounded" namespace="##other" processContents="lax"/&gt;
    ///    &lt;/xsd:sequence&gt;
    ///    &lt;xsd:attribute ref="soap:mustUnderstand"/&gt;
    ///    &lt;xsd:attribute ref="tns:version"/&gt;
    ///    &lt;xsd:attribute type="xsd:NMTOKEN" default="Warning" name="highestSeverity"/&gt;
    ///    &lt;xsd:attribute ref="tns:id"/&gt;
    ///  &lt;/xsd:complexType&gt;
    ///&lt;/xsd:element&gt;
    ///
    /// </summary>
    public class ErrorList : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cache for the Error list wrapper; it is null until Error is first read, and again after
        /// Error is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Error> ErrorField;
        
        /// <summary>
        /// Class-wide map from child element name to CLR type; only Error is registered, because
        /// wildcard children have no fixed type here.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Automaton over child element names, built by InitFSM, returned by GetValidationStates
        /// and shared by all instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Null input gives null; any other element is wrapped as an ErrorList through the shared
        /// type manager.
        /// </summary>
        public static explicit operator ErrorList(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ErrorList>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary fills it; InitFSM depends on
        /// neither and only sets validationStates.
        /// </summary>
        static ErrorList() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        /// <summary>
        /// The body adds no children, but the schema requires at least one Error, which the caller
        /// must add through the Error list.
        /// </summary>
        public ErrorList() {
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:element xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" name="Error" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public System.Collections.Generic.IList<Error> Error {
            // Built on first read and cached, so every read returns the same wrapper bound to this
            // element and the Error name.
            get {
                if ((this.ErrorField == null)) {
                    this.ErrorField = new Xml.Schema.Linq.XTypedList<Error>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                }
                return this.ErrorField;
            }
            // Null discards the cached wrapper; a value with no wrapper yet creates one via
            // Initialize; otherwise SetList swaps the contents of the existing wrapper in place.
            set {
                if ((value == null)) {
                    this.ErrorField = null;
                }
                else {
                    if ((this.ErrorField == null)) {
                        this.ErrorField = Xml.Schema.Linq.XTypedList<Error>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.ErrorField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only: returns the children matched by the default wildcard through GetWildCards,
        /// and no setter exists for them.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return this.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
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
                // id is namespace-qualified in the ebXML header namespace and parsed with the
                // built-in xsd:ID datatype.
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
                // version is a plain xsd:string attribute in the same namespace.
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
                // Read as xsd:boolean from the SOAP envelope namespace.
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Written as xsd:int, so true is stored as 1 and false as 0; the boolean getter
                // reads either one back unchanged.
                this.SetAttribute(System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"), (value ? 1 : 0), System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        ///XML Schema fragment:
        ///
        ///&lt;xsd:attribute xmlns:tns="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/" xmlns:ds="http://www.w3.org/2000/09/xmldsig#" type="xsd:NMTOKEN" default="Warning" name="highestSeverity" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsdxt="http://www.w3.org/2000/10/XSLT/xsdxt" xmlns:scm="http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd" xmlns:xlink="http://www.w3.org/1999/xlink"/&gt;
        ///
        /// </summary>
        public string highestSeverity {
            get {
                // highestSeverity is parsed as xsd:NMTOKEN under the ebXML header namespace; this
                // getter only parses the attribute that is present and has no code of its own for
                // the schema default of Warning.
                System.Xml.Linq.XAttribute attribute = this.Attribute(System.Xml.Linq.XName.Get("highestSeverity", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("highestSeverity", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Exposes the class-wide dictionary to the library through IXMetaData.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Global element name ErrorList in the ebXML header namespace.
                return System.Xml.Linq.XName.Get("ErrorList", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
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
                // The same singleton type manager as the conversion operator and the Error list.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Save the XML file to disk by specifying a file path
        /// </summary>
        public void Save(string xmlFile) {
            // Writes the untyped XElement behind this wrapper to the given path; the TextWriter
            // and XmlWriter overloads below do the same for their targets.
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
        public static ErrorList Load(string xmlFile) {
            // Returns a typed ErrorList through the generic XTypedServices loader; Parse below
            // does the same from a string.
            return Xml.Schema.Linq.XTypedServices.Load<ErrorList>(xmlFile);
        }
        
        /// <summary>
        ///Parse a XML string, the XML string will be validated against the schema during the parsing.
        /// </summary>
        public static ErrorList Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ErrorList>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns a copy typed as ErrorList behind the base XTypedElement return type.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ErrorList>(this);
        }
        
        /// <summary>
        /// Adds the single typed child; a second call would throw on the duplicate key, so only the
        /// static constructor calls it.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Error));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            // Returns the automaton from InitFSM, which this type uses in place of a content
            // model.
            return validationStates;
        }
        
        /// <summary>
        /// State 1 is the start and states 2 and 3 accept. Trace for Error, Error, then a foreign
        /// element: 1 to 2, 2 to 2, 2 to 3, ending in accepting state 3. With no children the
        /// machine stays in state 1, which does not accept, so at least one Error is required.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> states = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            states.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
            // From state 2, another Error loops back to 2, while a wildcard match moves to 3; the
            // wildcard is ##other read against the ebXML header namespace as target, so it matches
            // elements outside that namespace.
            states.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3)}));
            // State 3 allows only further wildcard elements, so an Error after a foreign element
            // has no transition and the sequence is rejected.
            states.Add(3, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3)}));
            // Start state 1 with accepting set {2, 3} means the children must end after at least
            // one Error, with or without trailing foreign elements.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            2,
                            3}), states);
        }
    }
}
