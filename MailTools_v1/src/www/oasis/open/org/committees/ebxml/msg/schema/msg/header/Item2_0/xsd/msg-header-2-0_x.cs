/*
 * Wraps four ebXML message-header elements (Error, StatusResponse, StatusRequest and PartyId) as
 * typed LINQ to XSD elements, each a thin view over the XElement held by the XTypedElement base.
 * Properties read and write child elements and namespace-qualified attributes directly on that
 * tree and convert text through built-in XML Schema datatypes, so no separate copy of the data has
 * to be kept in sync. Each of the three complex types builds, once per type in its static
 * constructor, a child-name-to-type dictionary and a finite-state machine that describes the
 * allowed child order. Each hands both to the library through IXMetaData. PartyId instead holds
 * simple text content and reports the default content model, and every type resolves wrappers
 * through the shared LinqToXsdTypeManager.Instance.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    /// <summary>
    /// Typed view of an Error element: an optional Description child followed by any number of
    /// elements from other namespaces, plus the attributes id, codeContext, errorCode, severity and
    /// location.
    /// </summary>
    public class Error : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// URI that codeContext returns when the attribute is absent; it is static, so all Error
        /// instances share one value, assigned in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Uri codeContextDefaultValue;
        
        /// <summary>
        /// Maps each known child element name to its wrapper type; it is built once in the static
        /// constructor, shared by all Error instances, and handed to the library through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Content-order automaton returned from GetValidationStates; it is assigned only in
        /// InitFSM and shared by all instances.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// A null element converts to null instead of throwing; any other element is turned into an
        /// Error wrapper by the library through the shared type manager.
        /// </summary>
        public static explicit operator Error(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Error>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before Error is first used. The dictionary must be created before
        /// BuildElementDictionary adds to it, otherwise the Add call hits a null field, the type
        /// initializer fails, and every later use of Error throws TypeInitializationException.
        /// </summary>
        static Error() {
            codeContextDefaultValue = new System.Uri("urn:oasis:names:tc:ebxml-msg:service:errors");
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public Error() {
        }
        
        /// <summary>
        /// Reads the first Description child whose name carries the schema namespace and converts
        /// it through Description's explicit operator; the setter writes through SetElement under
        /// the same qualified name.
        /// </summary>
        public Description Description {
            get {
                System.Xml.Linq.XElement xe = this.Element(XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((Description)(xe));
            }
            set {
                this.SetElement(XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Read-only enumeration of the child elements matched by the library's default wildcard;
        /// this is how the foreign-namespace children admitted by the ##other transitions in
        /// InitFSM are reached.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// Every attribute name in this class carries the schema namespace, so Attribute only finds
        /// a namespace-qualified id, and an unprefixed id on the element is not matched. Values are
        /// parsed and written against the built-in xs:ID datatype.
        /// </summary>
        public string id {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Only this attribute passes a default to ParseValue, so an Error without a qualified
        /// codeContext still reads as codeContextDefaultValue; both directions use the xs:anyURI
        /// datatype.
        /// </summary>
        public System.Uri codeContext {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("codeContext", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype, codeContextDefaultValue);
            }
            set {
                this.SetAttribute(XName.Get("codeContext", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// Free text under xs:string, looked up by the schema-qualified name like the other
        /// attributes.
        /// </summary>
        public string errorCode {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("errorCode", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("errorCode", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written as xs:NMTOKEN rather than xs:string; together with id and codeContext
        /// it is one of the Error attributes bound to a restricted datatype.
        /// </summary>
        public string severity {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("severity", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("severity", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        public string location {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("location", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("location", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the static dictionary itself rather than a copy, so any entry the library adds
        /// or removes is seen by every Error.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Uses the same namespace string as every property lookup in this class, so the element
        /// name and its children resolve in one namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("Error", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks this wrapper as coming from an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload serializes the underlying untyped XElement, so the output reflects
        /// every edit made through the properties.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse build a new Error from a file path or from XML text through the library's
        /// generic loaders.
        /// </summary>
        public static Error Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Error>(xmlFile);
        }
        
        public static Error Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Error>(xml);
        }
        
        /// <summary>
        /// Uses the library's typed clone with Error as the type argument, so the copy is produced
        /// as an Error wrapper.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Error>(this);
        }
        
        /// <summary>
        /// Registers Description as the only named child; foreign elements are not listed because
        /// they are reached through the wildcard.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Description));
        }
        
        /// <summary>
        /// Returns the shared automaton built by InitFSM.
        /// </summary>
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// State 1 is the start state, and states 1, 2 and 3 are all accepting, so an Error with no
        /// children is valid. Trace: Description followed by a foreign element moves 1, 2, 2 and is
        /// accepted. A foreign element followed by Description moves 1 to 3, and state 3 has no
        /// Description transition, so it is rejected.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> _dict = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            // From the start state, either Description or any element outside the namespace given
            // as the wildcard's second argument may appear.
            _dict.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3)}));
            // After Description only foreign elements may follow, any number of times, so a second
            // Description finds no transition.
            _dict.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
            // Reached when the first child is foreign; it loops on further foreign elements and
            // never admits Description.
            _dict.Add(3, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 3)}));
            // Start state 1 with accepting set 1, 2 and 3, so the content may end in any state the
            // transitions can reach.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            2,
                            1,
                            3}), _dict);
        }
    }
    
    /// <summary>
    /// Typed view of a StatusResponse element: a required RefToMessageId, an optional Timestamp
    /// directly after it, then foreign-namespace elements, with the attributes id, version and
    /// messageStatus. Its statics follow the Error pattern but hold no default attribute value.
    /// </summary>
    public class StatusResponse : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        public static explicit operator StatusResponse(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<StatusResponse>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// As in Error, the dictionary must be allocated before BuildElementDictionary fills it.
        /// </summary>
        static StatusResponse() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public StatusResponse() {
        }
        
        /// <summary>
        /// Returns the first qualified RefToMessageId child through its explicit operator; unlike
        /// Timestamp, there is no local null check here.
        /// </summary>
        public RefToMessageId RefToMessageId {
            get {
                System.Xml.Linq.XElement xe = this.Element(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((RefToMessageId)(xe));
            }
            set {
                this.SetElement(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Timestamp is optional in the automaton, so this getter checks for an absent child
        /// itself.
        /// </summary>
        public Timestamp Timestamp {
            get {
                System.Xml.Linq.XElement xe = this.Element(XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                // A missing Timestamp child returns null before any conversion is attempted.
                if ((xe == null)) {
                    return null;
                }
                return ((Timestamp)(xe));
            }
            set {
                this.SetElement(XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        public string id {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Free text under xs:string, stored under the schema-qualified attribute name.
        /// </summary>
        public string version {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written as xs:NMTOKEN under the schema-qualified name, like severity in Error.
        /// </summary>
        public string messageStatus {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("messageStatus", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("messageStatus", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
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
                return XName.Get("StatusResponse", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The Save, Load, Parse and Clone members mirror those of Error, with StatusResponse as
        /// the type argument.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static StatusResponse Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<StatusResponse>(xmlFile);
        }
        
        public static StatusResponse Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<StatusResponse>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<StatusResponse>(this);
        }
        
        /// <summary>
        /// Registers both named children. The keys must match the XNames used in the properties and
        /// the automaton, because lookups compare full qualified names.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(RefToMessageId));
            localElementDictionary.Add(XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Timestamp));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// Start state 1 is not accepting, so an empty StatusResponse, or one whose first child is
        /// anything other than RefToMessageId, is invalid. Trace: RefToMessageId, Timestamp,
        /// foreign moves 1, 2, 4, 4 and is accepted. RefToMessageId, foreign, Timestamp moves 1, 2,
        /// 5 and then fails, because state 5 only loops on foreign elements.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> _dict = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            // RefToMessageId is the only way out of the start state.
            _dict.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
            // After RefToMessageId, a Timestamp leads to state 4 and a foreign element to state 5,
            // and the two paths never rejoin.
            _dict.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 4),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 5)}));
            // After Timestamp only foreign elements may follow, so a second Timestamp is rejected.
            _dict.Add(4, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 4)}));
            _dict.Add(5, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 5)}));
            // Accepting states 2, 4 and 5: the content may end right after RefToMessageId, after
            // Timestamp, or after any foreign element.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            2,
                            4,
                            5}), _dict);
        }
    }
    
    /// <summary>
    /// Typed view of a StatusRequest element: a required RefToMessageId followed by any number of
    /// foreign-namespace elements, with the attributes id and version.
    /// </summary>
    public class StatusRequest : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        public static explicit operator StatusRequest(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<StatusRequest>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same ordering rule as the other static constructors: the dictionary is created before it
        /// is filled and before the automaton is built.
        /// </summary>
        static StatusRequest() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public StatusRequest() {
        }
        
        /// <summary>
        /// Same lookup as StatusResponse.RefToMessageId: the first qualified child, converted by
        /// the explicit operator with no local null check.
        /// </summary>
        public RefToMessageId RefToMessageId {
            get {
                System.Xml.Linq.XElement xe = this.Element(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((RefToMessageId)(xe));
            }
            set {
                this.SetElement(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Enumerates the foreign children that state 2 of the automaton admits, through the
        /// default wildcard.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        public string id {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        public string version {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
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
                return XName.Get("StatusRequest", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static StatusRequest Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<StatusRequest>(xmlFile);
        }
        
        public static StatusRequest Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<StatusRequest>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<StatusRequest>(this);
        }
        
        /// <summary>
        /// RefToMessageId is the only registered child name.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(RefToMessageId));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// Two states: RefToMessageId moves 1 to 2, and state 2 loops on foreign elements. Trace:
        /// RefToMessageId, foreign, foreign ends in state 2 and is accepted; an empty element ends
        /// in state 1, which is not accepting.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> _dict = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            _dict.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
            _dict.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
            // The accepting set holds state 2 alone and is built with the single-value Set
            // constructor.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(2), _dict);
        }
    }
    
    /// <summary>
    ///<para>String element for representing a party.</para>
    /// </summary>
    public class PartyId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// PartyId keeps no static dictionary or automaton; null still converts to null, and any
        /// other element is wrapped through the shared type manager.
        /// </summary>
        public static explicit operator PartyId(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PartyId>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public PartyId() {
        }
        
        /// <summary>
        /// The element's own text content, read from Untyped and parsed as built-in xs:string.
        /// </summary>
        public string TypedValue {
            get {
                System.Xml.Linq.XElement xe = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Writing validates against nonemptystring.TypeDefinition, which differs from the
            // built-in xs:string datatype the getter parses with.
            set {
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Attribute named type in the schema namespace, read and written as plain xs:string.
        /// </summary>
        public string type {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(XName.Get("type", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("type", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Qualified name of the PartyId element in the same schema namespace as the other three
        /// types.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static PartyId Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<PartyId>(xmlFile);
        }
        
        public static PartyId Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<PartyId>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<PartyId>(this);
        }
        
        /// <summary>
        /// Reports the library's default content model instead of a state machine, because this
        /// element carries text rather than ordered child elements.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
