/*
 * Maps an ebXML message header onto typed .NET objects layered over LINQ to XML elements. Each
 * class wraps one XElement and reads or writes its children and attributes by qualified name in
 * the header schema namespace, so the typed view and the underlying tree are always the same data.
 * MessageHeader checks child order with a finite-state automaton built once in its static
 * constructor, while MessageData declares its children as a plain sequence content model. Both
 * register child names against CLR types in a static dictionary that the shared type manager reads
 * through IXMetaData to decide which wrapper class to build for each child element.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    
    
    /// <summary>
    ///A class representing global element declaration   schema(s): http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd
    ///target namespace(s): http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd
    ///element declaration local name: MessageHeader
    ///</summary>
    public class MessageHeader : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cache of the live list view over the Description children; null until the Description
        /// getter first runs or after null is assigned, and rebuilt on demand.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Description> DescriptionField;
        
        /// <summary>
        /// Static table from child element name to wrapper type, shared by every MessageHeader;
        /// filled once by BuildElementDictionary and exposed through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Static automaton describing the allowed order of child elements; built once by InitFSM
        /// and returned from GetValidationStates for every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// A null element converts to null instead of throwing, which lets property getters cast
        /// the result of Element() directly even when the child is absent; otherwise the type
        /// manager binds the element to a MessageHeader wrapper.
        /// </summary>
        public static explicit operator MessageHeader(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<MessageHeader>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// only adds entries and would throw on a null field; InitFSM does not depend on the
        /// dictionary and could run in either order.
        /// </summary>
        static MessageHeader() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        /// <summary>
        /// Starts with no children; until From through MessageData are all present in order, the
        /// content stops in a non-accepting state of the automaton built by InitFSM.
        /// </summary>
        public MessageHeader() {
        }
        
        /// <summary>
        /// Each single-child property follows the same pattern: look up the first child with the
        /// exact qualified name, and cast it through the child type's explicit operator, giving
        /// null when the child is missing.
        /// </summary>
        public From From {
            get {
                // The name must match both local name and namespace; an element named From in any
                // other namespace is not found and the getter returns null.
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((From)(instance));
            }
            set {
                // Writes through SetElement under the same qualified name, so the change lands
                // directly in the underlying XML tree rather than in a field.
                this.SetElement(global::System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public To To {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("To", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((To)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("To", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public CPAId CPAId {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("CPAId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((CPAId)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("CPAId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public ConversationId ConversationId {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("ConversationId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((ConversationId)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("ConversationId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public Service Service {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((Service)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public Action Action {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("Action", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((Action)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Action", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public MessageData MessageData {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("MessageData", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((MessageData)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("MessageData", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Optional child: the automaton allows at most one DuplicateElimination, and only directly
        /// after MessageData.
        /// </summary>
        public DuplicateElimination DuplicateElimination {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("DuplicateElimination", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((DuplicateElimination)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("DuplicateElimination", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Unlike the single-child properties, Description is a repeating child, so it is exposed
        /// as an IList backed by the XML children rather than a single value.
        /// </summary>
        public global::System.Collections.Generic.IList<Description> Description {
            get {
                // Created lazily and bound to this element, so adding to or removing from the
                // returned list edits the Description children in place.
                if ((this.DescriptionField == null)) {
                    this.DescriptionField = new Xml.Schema.Linq.XTypedList<Description>(this, LinqToXsdTypeManager.Instance, global::System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                }
                return this.DescriptionField;
            }
            set {
                // Assigning null only discards the cached list object; this branch does not touch
                // the XML, and the next read builds a new list over whatever Description children
                // remain.
                if ((value == null)) {
                    this.DescriptionField = null;
                }
                else {
                    // With no cached list yet, Initialize builds one from the supplied items and
                    // binds it to this element.
                    if ((this.DescriptionField == null)) {
                        this.DescriptionField = Xml.Schema.Linq.XTypedList<Description>.Initialize(this, LinqToXsdTypeManager.Instance, value, global::System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                    }
                    else {
                        // With a list already cached, its contents are replaced via SetList so
                        // that earlier references to the same list see the new items.
                        Xml.Schema.Linq.XTypedServices.SetList(this.DescriptionField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Read-only view of the wildcard children, the elements from other namespaces that the
        /// automaton accepts after the named children.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> Any {
            get {
                return this.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// The id attribute is parsed with the built-in xs:ID datatype and lives in the header
        /// schema namespace, not in the empty namespace.
        /// </summary>
        public string id {
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written as a plain xs:string, with no format checked on the version text.
        /// </summary>
        public string version {
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike id and version, this attribute lives in the SOAP envelope namespace, so it is
        /// looked up under that namespace.
        /// </summary>
        public bool mustUnderstand {
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // The setter stores the flag as an xs:int, writing 1 for true and 0 for false; the
                // getter parses it as xs:boolean, which accepts 1 and 0, so the value round-trips,
                // e.g. set true writes 1 and reading returns true.
                this.SetAttribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"), ((int)((value ? 1 : 0))), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the shared static name-to-type table to the type manager so that child elements
        /// are wrapped in the right classes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this class stands for; it matches the names used elsewhere
        /// for this element.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("MessageHeader", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks the class as wrapping a global element declaration rather than a named type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.GlobalElement;
            }
        }
        
        /// <summary>
        /// All wrappers in this namespace share the one LinqToXsdTypeManager instance, the same one
        /// the explicit operator passes.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// The three Save overloads write the untyped element, so whatever the typed properties
        /// changed is what gets serialized.
        /// </summary>
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse both produce a MessageHeader wrapper around the root element read from
        /// the file or string.
        /// </summary>
        public static MessageHeader Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<MessageHeader>(xmlFile);
        }
        
        public static MessageHeader Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<MessageHeader>(xml);
        }
        
        /// <summary>
        /// Returns a new MessageHeader over a copy made by CloneXTypedElement, typed as the base
        /// class per the override signature.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<MessageHeader>(this);
        }
        
        /// <summary>
        /// Registers the nine named child elements; Dictionary.Add throws on a duplicate key, so
        /// each name may appear only once here. Wildcard children have no entry.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(From));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("To", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(To));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("CPAId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(CPAId));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("ConversationId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(ConversationId));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Service));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Action", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Action));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MessageData", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(MessageData));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DuplicateElimination", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(DuplicateElimination));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Description));
        }
        
        /// <summary>
        /// Returns the shared automaton; every instance gets the same object, so it must not be
        /// altered per instance.
        /// </summary>
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// Builds the child-order automaton. Starting at state 1, each required child moves one
        /// step: From to 2, To to 4, CPAId to 6, ConversationId to 8, Service to 10, Action to 12,
        /// MessageData to 14. For example From, To, CPAId, ConversationId, Service, Action,
        /// MessageData, Description ends in state 17, which is accepting, while stopping after
        /// Action leaves state 12, which is not.
        /// </summary>
        private static void InitFSM() {
            global::System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitions = new global::System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            transitions.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
            transitions.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("To", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 4)}));
            transitions.Add(4, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("CPAId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 6)}));
            transitions.Add(6, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("ConversationId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 8)}));
            transitions.Add(8, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 10)}));
            transitions.Add(10, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("Action", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 12)}));
            transitions.Add(12, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("MessageData", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 14)}));
            // State 14 is the branch point after MessageData: DuplicateElimination goes to 16, a
            // first Description to 17, and any element from another namespace to 19.
            transitions.Add(14, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("DuplicateElimination", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 16),
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 17),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 19)}));
            // After DuplicateElimination, further Description elements loop on 16; there is no
            // DuplicateElimination transition here, so a second one is rejected.
            transitions.Add(16, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 16),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 19)}));
            // Once a wildcard element has been seen, only more wildcard elements are accepted, so
            // Description or DuplicateElimination may not follow them.
            transitions.Add(19, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 19)}));
            // State 17 is reached by a Description without a preceding DuplicateElimination; a
            // later DuplicateElimination has no transition and is rejected.
            transitions.Add(17, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 17),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 19)}));
            // Accepting states 14, 16, 17 and 19 mean content may end right after MessageData or
            // after any of the optional tails; every earlier state is rejecting, so all seven
            // leading children are required.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            14,
                            16,
                            17,
                            19}), transitions);
        }
    }
    
    /// <summary>
    ///A class representing global element declaration   schema(s): http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd
    ///target namespace(s): http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd
    ///element declaration local name: Service
    ///</summary>
    public class Service : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Same null-tolerant conversion as MessageHeader, used by the MessageHeader.Service
        /// getter.
        /// </summary>
        public static explicit operator Service(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Service>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public Service() {
        }
        
        /// <summary>
        /// Element text is the value; Service has no child elements, as GetContentModel shows.
        /// </summary>
        public string TypedValue {
            get {
                global::System.Xml.Linq.XElement value = this.Untyped;
                // Reading parses with plain xs:string, so empty text is returned as it stands
                // without validation.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Writing is checked against nonemptystring.TypeDefinition through
                // SetValueWithValidation, which uses the name TypedValue when reporting; the check
                // applies only on set, not on get.
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Optional type attribute in the header schema namespace, read and written as xs:string.
        /// </summary>
        public string type {
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("type", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("type", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.GlobalElement;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Service Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Service>(xmlFile);
        }
        
        public static Service Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Service>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Service>(this);
        }
        
        /// <summary>
        /// The default content model means no child elements are declared; only text and attributes
        /// carry data.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///A class representing global element declaration   schema(s): http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd
    ///target namespace(s): http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd
    ///element declaration local name: MessageData
    ///</summary>
    public class MessageData : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static name-to-type table for the four MessageData children, shared by all instances and
        /// exposed through IXMetaData.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Declares the child order as a sequence model instead of an automaton; it is built once
        /// in the static constructor and returned from GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator MessageData(global::System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<MessageData>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it; the content model is
        /// independent of it.
        /// </summary>
        static MessageData() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Children are listed in order MessageId, Timestamp, RefToMessageId, TimeToLive,
            // matching the order of the dictionary entries.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("MessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("TimeToLive", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"))});
        }
        
        public MessageData() {
        }
        
        public MessageId MessageId {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("MessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((MessageId)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("MessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public Timestamp Timestamp {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((Timestamp)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        public RefToMessageId RefToMessageId {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return ((RefToMessageId)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// TimeToLive tests for a missing child explicitly before casting, so an absent element
        /// yields null.
        /// </summary>
        public TimeToLive TimeToLive {
            get {
                global::System.Xml.Linq.XElement instance = this.Element(global::System.Xml.Linq.XName.Get("TimeToLive", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                if ((instance == null)) {
                    return null;
                }
                return ((TimeToLive)(instance));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("TimeToLive", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("MessageData", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.GlobalElement;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static MessageData Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<MessageData>(xmlFile);
        }
        
        public static MessageData Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<MessageData>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<MessageData>(this);
        }
        
        /// <summary>
        /// Maps the four child names to their wrapper types; Add throws if a name is repeated.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("MessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(MessageId));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Timestamp", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(Timestamp));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RefToMessageId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(RefToMessageId));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("TimeToLive", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(TimeToLive));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor, the same object for
        /// every instance.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
