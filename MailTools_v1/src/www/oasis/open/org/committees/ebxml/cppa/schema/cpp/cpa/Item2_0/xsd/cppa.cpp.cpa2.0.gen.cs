/*
 * Typed wrappers over LINQ to XML elements for three elements of the ebXML CPP/CPA 2.0 schema
 * namespace, built on the LINQ to XSD runtime. Each class reads and writes its children and
 * attributes by namespace-qualified name on the wrapped XElement instead of keeping its own
 * copies. ActionContext holds an optional CollaborationActivity followed by elements from foreign
 * namespaces. CollaborationActivity can nest another CollaborationActivity, and CollaborationRole
 * groups a process specification, a role, certificate references, a security details reference and
 * a service binding. Each class fills a static name-to-type dictionary once in its static
 * constructor and exposes it through explicit IXMetaData members for the runtime to consult. The
 * same members carry the schema name and either a state machine (ActionContext) or a sequence
 * content model (the other two).
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    /// <summary>
    ///The ActionContext element</summary>
    public class ActionContext : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static and shared by every ActionContext: maps each known child element name to the
        /// wrapper class for that child, and is filled once by BuildElementDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Element-order automaton built by InitFSM, shared by all instances and handed out through
        /// GetValidationStates.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Wraps an existing XElement as an ActionContext through the shared type manager; a null
        /// element gives null rather than an empty wrapper.
        /// </summary>
        public static explicit operator ActionContext(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ActionContext>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once per type before first use. The dictionary must exist before
        /// BuildElementDictionary adds to it, and a second run of its Add calls would throw on
        /// duplicate keys, which the one-time static constructor rules out.
        /// </summary>
        static ActionContext() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        /// <summary>
        /// Creates an empty typed element; children and attributes are added later through the
        /// setters.
        /// </summary>
        public ActionContext() {
        }
        
        /// <summary>
        ///Gets or sets the CollaborationActivity element</summary>
        public CollaborationActivity CollaborationActivity {
            get {
                // Element returns the first direct child with this exact local name and namespace,
                // or null when there is none; the explicit operator then passes that null through,
                // so a missing child reads as null.
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((CollaborationActivity)(e));
            }
            set {
                // Uses the same qualified name as the getter; changing the name or namespace in
                // only one of the two would make them address different children.
                this.SetElement(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Gets a IEnumerable of XElements that represent and wildcard ( ##other ) element. You can search for specific elements using the Linq to XML axis methods as shown below.
        ///IEnumerable&lt;XElement&gt; result = col.Any.Elements(&quot;element1&quot;);
        ///</summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                // Returns the children matched by the default wildcard; in the automaton below
                // these are the ##other elements, from namespaces other than the cpp-cpa one.
                return this.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        ///Gets or sets the binaryCollaboration attribute</summary>
        public string binaryCollaboration {
            get {
                // The attribute name carries the cpp-cpa namespace, so only an attribute qualified
                // with it matches; under XML namespace rules an attribute written without a prefix
                // is in no namespace and is not found here.
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("binaryCollaboration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Parses the raw text against the built-in xs:string datatype, so the value comes
                // back as text with no conversion to another type.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Stores the value under the same qualified name the getter reads, typed as
                // xs:string.
                this.SetAttribute(System.Xml.Linq.XName.Get("binaryCollaboration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the businessTransactionActivity attribute</summary>
        public string businessTransactionActivity {
            get {
                // Same namespace-qualified lookup and xs:string parsing as binaryCollaboration.
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("businessTransactionActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("businessTransactionActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the requestOrResponseAction attribute</summary>
        public string requestOrResponseAction {
            get {
                // Same namespace-qualified lookup and xs:string parsing as binaryCollaboration.
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("requestOrResponseAction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("requestOrResponseAction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Explicit interface members keep this metadata off the public surface; this returns the
        /// shared static dictionary itself, so every instance hands out the same object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// The qualified name of the element this class stands for; it uses the same namespace as
        /// the property accessors.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ActionContext", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a global element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Every instance answers with the one shared type manager, the same one the explicit
        /// conversion operator passes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves an ActionContext to a file. </summary>
        public void Save(string xmlFile) {
            // Untyped is the wrapped XElement, so saving writes the current XML tree, including
            // wildcard children that have no typed property.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves an ActionContext to a TextWriter. </summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves an ActionContext to a XmlWriter. </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an ActionContext from a file. </summary>
        public static ActionContext Load(string xmlFile) {
            // Loads and wraps the root element as an ActionContext in one step.
            return Xml.Schema.Linq.XTypedServices.Load<ActionContext>(xmlFile);
        }
        
        /// <summary>
        ///Loads an ActionContext from an xml string. </summary>
        public static ActionContext Parse(string xml) {
            // Same as Load, but reads from a string of XML text instead of a file.
            return Xml.Schema.Linq.XTypedServices.Parse<ActionContext>(xml);
        }
        
        /// <summary>
        ///Returns a deep copy of this ActionContext </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The generic argument fixes the copy's runtime class as ActionContext even though the
            // declared return type is the base XTypedElement, so callers cast the result back.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ActionContext>(this);
        }
        
        private static void BuildElementDictionary() {
            // Only one child is typed: CollaborationActivity maps to its wrapper class, while
            // wildcard children have no entry and are exposed as plain XElements through Any.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CollaborationActivity));
        }
        
        /// <summary>
        /// Hands the shared automaton to the runtime; ActionContext supplies this state machine
        /// where the other two classes supply a content model.
        /// </summary>
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// Builds a three-state automaton. From start state 1, a CollaborationActivity child moves
        /// to 2 and a ##other child moves to 3; states 2 and 3 only loop on further ##other
        /// children. So CollaborationActivity appears at most once and only before any foreign
        /// element. Trace: CollaborationActivity, x:a, y:b goes 1, 2, 2, 2; x:a then
        /// CollaborationActivity goes 1 to 3, and state 3 has no transition for
        /// CollaborationActivity.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitionDictionary = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            // The wildcard is ##other relative to the cpp-cpa namespace; under XSD rules it
            // matches elements from any other namespace, but neither an unlisted cpp-cpa element
            // nor one with no namespace.
            transitionDictionary.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 2),
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 3)}));
            transitionDictionary.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 2)}));
            transitionDictionary.Add(3, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition[] {
                        new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 3)}));
            // State 1 is the start, and all three states are in the accepting set, so an empty
            // ActionContext that never leaves state 1 is complete, as is one that ends in either
            // branch.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int[] {
                            2,
                            1,
                            3}), transitionDictionary);
        }
    }
    
    /// <summary>
    ///The CollaborationActivity element</summary>
    public class CollaborationActivity : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Static dictionary shared by all instances; its only entry points back to this same
        /// class, because the element may contain itself.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence content model with a single named child, built once in the static constructor
        /// and returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Same null-in, null-out conversion as ActionContext's operator; the
        /// CollaborationActivity1 getter relies on it when no inner element exists.
        /// </summary>
        public static explicit operator CollaborationActivity(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CollaborationActivity>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Fills the dictionary before building the content model; both are created once per type.
        /// </summary>
        static CollaborationActivity() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // A sequence holding a single name: the content is one inner CollaborationActivity
            // element in the cpp-cpa namespace.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        /// <summary>
        /// Creates an empty element with no nested child and no name attribute.
        /// </summary>
        public CollaborationActivity() {
        }
        
        /// <summary>
        ///Gets or sets the CollaborationActivity element</summary>
        public CollaborationActivity CollaborationActivity1 {
            // A C# member cannot share its enclosing type's name, so the property carries a 1
            // suffix while still reading the XML child named CollaborationActivity. Walking this
            // property repeatedly descends the nesting, and it stops where an inner element has no
            // such child and null comes back.
            get {
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((CollaborationActivity)(e));
            }
            set {
                // Sets or replaces the single nested child under the same qualified name the
                // getter reads.
                this.SetElement(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the name attribute</summary>
        public string name {
            get {
                // Reads the name attribute of this element only, not of nested
                // CollaborationActivity children; reaching those means walking
                // CollaborationActivity1 first.
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("name", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Written with the cpp-cpa namespace, so the stored attribute is qualified,
                // matching what the getter looks up.
                this.SetAttribute(System.Xml.Linq.XName.Get("name", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Same shared static dictionary for every instance, holding the single
                // self-referencing entry.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The same element name as the single entry in the dictionary and content model,
                // since parent and child are the same element type.
                return System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Like ActionContext, this class comes from a global element declaration.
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
        ///Saves an CollaborationActivity to a file. </summary>
        public void Save(string xmlFile) {
            // Untyped includes any nested CollaborationActivity children, so saving writes the
            // whole chain.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves an CollaborationActivity to a TextWriter. </summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves an CollaborationActivity to a XmlWriter. </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an CollaborationActivity from a file. </summary>
        public static CollaborationActivity Load(string xmlFile) {
            // Loads the root element and wraps it as a CollaborationActivity.
            return Xml.Schema.Linq.XTypedServices.Load<CollaborationActivity>(xmlFile);
        }
        
        /// <summary>
        ///Loads an CollaborationActivity from an xml string. </summary>
        public static CollaborationActivity Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<CollaborationActivity>(xml);
        }
        
        /// <summary>
        ///Returns a deep copy of this CollaborationActivity </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy is deep, so the nested chain of inner elements is copied along with this
            // one.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CollaborationActivity>(this);
        }
        
        private static void BuildElementDictionary() {
            // The single entry maps the element back to its own class, so each nested level is
            // wrapped as CollaborationActivity again.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CollaborationActivity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CollaborationActivity));
        }
        
        /// <summary>
        /// Hands out the single-name sequence model; this class has no state machine.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///The CollaborationRole element</summary>
    public class CollaborationRole : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Per-instance cache for the ApplicationCertificateRef list wrapper; null until the getter
        /// first runs or after the setter receives null. It is not static because each list is
        /// bound to its own parent element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CertificateReftype> ApplicationCertificateRefField;
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Five-name sequence model shared by all instances and returned by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Same null-in, null-out conversion as the other two classes, so the getters that cast a
        /// missing child return null.
        /// </summary>
        public static explicit operator CollaborationRole(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CollaborationRole>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Fills the dictionary first, then builds the content model, once per type.
        /// </summary>
        static CollaborationRole() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The sequence fixes the order of the five child names: ProcessSpecification, Role,
            // ApplicationCertificateRef, ApplicationSecurityDetailsRef, ServiceBinding. Reordering
            // these entries changes the order the model describes.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ProcessSpecification", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ApplicationSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ServiceBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public CollaborationRole() {
        }
        
        /// <summary>
        ///Gets or sets the ProcessSpecification element</summary>
        public ProcessSpecification ProcessSpecification {
            get {
                // Null when no ProcessSpecification child exists, through the explicit operator's
                // null check.
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("ProcessSpecification", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((ProcessSpecification)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ProcessSpecification", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the Role element</summary>
        public Role Role {
            get {
                // Null when no Role child exists; the setter below writes under the same qualified
                // name.
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((Role)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the ApplicationCertificateRef list. </summary>
        public System.Collections.Generic.IList<CertificateReftype> ApplicationCertificateRef {
            get {
                // Lazy creation: the first read builds a list view, and later reads return that
                // same object until the setter resets the field.
                if ((this.ApplicationCertificateRefField == null)) {
                    // The view is bound to this element and the ApplicationCertificateRef name,
                    // and its items are typed as CertificateReftype.
                    this.ApplicationCertificateRefField = new Xml.Schema.Linq.XTypedList<CertificateReftype>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("ApplicationCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.ApplicationCertificateRefField;
            }
            set {
                // A null value only resets the cached field; the next read builds a new view over
                // the same parent element.
                if ((value == null)) {
                    this.ApplicationCertificateRefField = null;
                }
                else {
                    // With no cached list, Initialize builds one bound to this element and fills
                    // it from value.
                    if ((this.ApplicationCertificateRefField == null)) {
                        this.ApplicationCertificateRefField = Xml.Schema.Linq.XTypedList<CertificateReftype>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("ApplicationCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // With a cached list, SetList replaces its contents from value in place,
                        // so references obtained earlier from the getter still point to the same,
                        // now updated, list object.
                        Xml.Schema.Linq.XTypedServices.SetList(this.ApplicationCertificateRefField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///Gets or sets the ApplicationSecurityDetailsRef element</summary>
        public SecurityDetailsReftype ApplicationSecurityDetailsRef {
            get {
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("ApplicationSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Cast through SecurityDetailsReftype, a reference type whose name differs from
                // the element name ApplicationSecurityDetailsRef.
                return ((SecurityDetailsReftype)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ApplicationSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the ServiceBinding element</summary>
        public ServiceBinding ServiceBinding {
            get {
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("ServiceBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Null when no ServiceBinding child exists; it is the last name in the sequence
                // model.
                return ((ServiceBinding)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ServiceBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Shared static dictionary with five entries, one per child name.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The element name this class stands for, in the same cpp-cpa namespace as its
                // children.
                return System.Xml.Linq.XName.Get("CollaborationRole", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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
                // The same shared type manager the explicit operator and the certificate list use.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves an CollaborationRole to a file. </summary>
        public void Save(string xmlFile) {
            // Writes the wrapped XML tree, with all five kinds of child that are present.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves an CollaborationRole to a TextWriter. </summary>
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves an CollaborationRole to a XmlWriter. </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an CollaborationRole from a file. </summary>
        public static CollaborationRole Load(string xmlFile) {
            // Loads the root element and wraps it as a CollaborationRole.
            return Xml.Schema.Linq.XTypedServices.Load<CollaborationRole>(xmlFile);
        }
        
        /// <summary>
        ///Loads an CollaborationRole from an xml string. </summary>
        public static CollaborationRole Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<CollaborationRole>(xml);
        }
        
        /// <summary>
        ///Returns a deep copy of this CollaborationRole </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The generic argument keeps the copy's runtime class as CollaborationRole behind the
            // base return type.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<CollaborationRole>(this);
        }
        
        private static void BuildElementDictionary() {
            // Five entries, one for each name in the content model; a name added to one of the two
            // without the other leaves them out of step.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ProcessSpecification", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ProcessSpecification));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Role));
            // The two reference children map to CertificateReftype and SecurityDetailsReftype
            // rather than to classes named after the elements, so for these two the element name
            // and the wrapper class differ.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CertificateReftype));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ApplicationSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SecurityDetailsReftype));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ServiceBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ServiceBinding));
        }
        
        /// <summary>
        /// Hands out the five-name sequence model built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
