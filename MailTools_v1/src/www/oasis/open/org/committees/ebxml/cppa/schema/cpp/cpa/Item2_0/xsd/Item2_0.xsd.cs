/*
 * Typed wrappers that read and write four XML elements of one schema namespace through the LINQ to
 * XSD runtime. Start and End keep an xs:dateTime in their element text, and Type keeps a string
 * that is checked against nonemptystring's definition when set. SecurityDetailsRef holds no text
 * of its own: it hands its data to an inner SecurityDetailsReftype object, which must be installed
 * through SetInnerType before any other member runs. Each class converts from an XElement, loads,
 * parses, saves and clones through XTypedServices. Each also reports its element name, its origin
 * and the shared LinqToXsdTypeManager.Instance through IXMetaData.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    /// <summary>
    /// Element whose only content is a dateTime value in its text, with no child elements tracked.
    /// </summary>
    public class Start : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        ///Conversion to XTypedElement Class.
        /// </summary>
        /// <param name="xe">An XTypedElement XML tree as input.</param>
        /// <returns>Returns XML converted to a typed element.</returns>
        public static explicit operator Start(global::System.Xml.Linq.XElement xe) {
            // A null element gives null instead of an exception, so casting the result of a lookup
            // that found nothing yields null.
            if ((xe == null))  {
                return null;
            }
            // Conversion goes through the same shared type manager that IXMetaData.TypeManager
            // reports below.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Start>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public Start() {
        }
        
        /// <summary>
        /// Assigning through TypedValue writes the value with the dateTime datatype, exactly as a
        /// later set would.
        /// </summary>
        public Start(global::System.DateTime content) {
            this.TypedValue = content;
        }
        
        public global::System.DateTime TypedValue {
            get {
                // Nothing is cached: the element text is parsed on every read, so edits made to
                // the underlying XElement show up on the next get.
                global::System.Xml.Linq.XElement e = this.Untyped;
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // The built-in dateTime datatype is used to write the value, and no facet
                // validation runs, unlike the setter in Type.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The qualified name joins the local name with the schema namespace URI, and every
                // class in this namespace uses that same URI.
                return global::System.Xml.Linq.XName.Get("Start", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Marks the class as a wrapper for a declared element rather than for a named
                // schema type.
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // All four classes return the one singleton manager, so their metadata lookups
                // share a single registry.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// All three Save overloads write the Untyped element, which is the whole tree this
        /// instance wraps.
        /// </summary>
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Only the outer type is needed here, because the content is a simple value and not a
        /// separate inner object as in SecurityDetailsRef.
        /// </summary>
        public static Start Load(string xmlFile) {
            return global::Xml.Schema.Linq.XTypedServices.Load<Start>(xmlFile);
        }
        
        public static Start Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Start>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The library copies the element, so changing the clone leaves this instance
            // untouched.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Start>(this);
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // The Default entity means no ordered set of child elements is described for this
            // element.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Same dateTime wrapper as Start, and the two differ only in the local name that SchemaName
    /// returns.
    /// </summary>
    public class End : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        ///Conversion to XTypedElement Class.
        /// </summary>
        /// <param name="xe">An XTypedElement XML tree as input.</param>
        /// <returns>Returns XML converted to a typed element.</returns>
        public static explicit operator End(global::System.Xml.Linq.XElement xe) {
            // A null input gives null, as in Start.
            if ((xe == null))  {
                return null;
            }
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<End>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public End() {
        }
        
        public End(global::System.DateTime content) {
            this.TypedValue = content;
        }
        
        public global::System.DateTime TypedValue {
            get {
                global::System.Xml.Linq.XElement e = this.Untyped;
                // Parsed again on every read against the built-in dateTime datatype.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.DateTime>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
            set {
                // Written without facet validation, as in Start.
                base.SetValue(value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.DateTime).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The local name End, with the same namespace URI as Start.
                return global::System.Xml.Linq.XName.Get("End", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static End Load(string xmlFile) {
            // Loads a file whose root element becomes an End instance.
            return global::Xml.Schema.Linq.XTypedServices.Load<End>(xmlFile);
        }
        
        public static End Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<End>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // Gives an independent copy of this element.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<End>(this);
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Element whose text is a string, and whose writes are checked against the nonemptystring
    /// simple type.
    /// </summary>
    public class Type : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        ///Conversion to XTypedElement Class.
        /// </summary>
        /// <param name="xe">An XTypedElement XML tree as input.</param>
        /// <returns>Returns XML converted to a typed element.</returns>
        public static explicit operator Type(global::System.Xml.Linq.XElement xe) {
            if ((xe == null))  {
                return null;
            }
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<Type>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public Type() {
        }
        
        /// <summary>
        /// The content goes through the validating setter, so a value the check rejects cannot be
        /// used to build an instance either.
        /// </summary>
        public Type(string content) {
            this.TypedValue = content;
        }
        
        public string TypedValue {
            get {
                global::System.Xml.Linq.XElement e = this.Untyped;
                // Reads parse against the built-in string datatype and not against nonemptystring,
                // so text already in a loaded document is not checked on get.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Unlike the dateTime setters, the value is checked against nonemptystring's type
                // definition before it is stored, and the property name is passed for reporting.
                base.SetValueWithValidation(value, "TypedValue", global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.nonemptystring.TypeDefinition);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The local name Type, in the shared schema namespace.
                return global::System.Xml.Linq.XName.Get("Type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Type Load(string xmlFile) {
            // Generic over the outer type alone, like Start and End.
            return global::Xml.Schema.Linq.XTypedServices.Load<Type>(xmlFile);
        }
        
        public static Type Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<Type>(xml);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Type>(this);
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wrapper for an element whose content is the complex type SecurityDetailsReftype, and every
    /// data member forwards to that inner object.
    /// </summary>
    public class SecurityDetailsRef : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// The inner typed object that holds the real data, assigned only in SetInnerType, and
        /// non-null once either constructor has run.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype ContentField;
        
        /// <summary>
        ///Conversion to XTypedElement Class.
        /// </summary>
        /// <param name="xe">An XTypedElement XML tree as input.</param>
        /// <returns>Returns XML converted to a typed element.</returns>
        public static explicit operator SecurityDetailsRef(global::System.Xml.Linq.XElement xe) {
            if ((xe == null))  {
                return null;
            }
            // Two type arguments let the library build both the outer wrapper and its inner
            // content object from the one XElement.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SecurityDetailsRef, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public SecurityDetailsRef() {
            // Installs a fresh inner object so that ContentField is never null after default
            // construction.
            this.SetInnerType(new global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype());
        }
        
        public SecurityDetailsRef(global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype content) {
            // The content passes through SetInnerType, so it may be stored as a copy rather than
            // as the caller's own reference.
            this.SetInnerType(content);
        }
        
        public override global::System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                // Both the base element and the inner object get the new element, so the two stay
                // on one tree. Without the second assignment, securityId would still read and
                // write the old tree.
                base.Untyped = value;
                this.ContentField.Untyped = value;
            }
        }
        
        public global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype Content {
            get {
                return this.ContentField;
            }
        }
        
        public string securityId {
            get {
                // No storage here: the value is read from, and written to, the inner content
                // object.
                return this.ContentField.securityId;
            }
            set {
                this.ContentField.securityId = value;
            }
        }
        
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // The cast is needed because the inner type implements IXMetaData explicitly, and
                // its child-element map serves as this element's own.
                global::Xml.Schema.Linq.IXMetaData x = this.Content;
                return x.LocalElementsDictionary;
            }
        }
        
        global::Xml.Schema.Linq.XTypedElement global::Xml.Schema.Linq.IXMetaData.Content {
            get {
                // Gives the library the inner object as the real content of this element.
                return this.Content;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("SecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(global::System.IO.TextWriter tw) {
            global::Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(global::System.Xml.XmlWriter xmlWriter) {
            global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static SecurityDetailsRef Load(string xmlFile) {
            // The inner type and the manager are passed so that the loaded root is wrapped in both
            // layers.
            return global::Xml.Schema.Linq.XTypedServices.Load<SecurityDetailsRef, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype>(xmlFile, LinqToXsdTypeManager.Instance);
        }
        
        public static SecurityDetailsRef Parse(string xml) {
            return global::Xml.Schema.Linq.XTypedServices.Parse<SecurityDetailsRef, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype>(xml, LinqToXsdTypeManager.Instance);
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            // The inner content is cloned and then wrapped in a new outer instance, whose
            // constructor runs SetInnerType on that copy.
            return new SecurityDetailsRef(((global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype)(this.Content.Clone())));
        }
        
        private void SetInnerType(global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype ContentField) {
            // The parameter hides the field of the same name, so this.ContentField is the field.
            // The content is stored through GetCloneIfRooted, so the stored object may be a copy
            // of the argument.
            this.ContentField = ((global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.SecurityDetailsReftype)(global::Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            // Must follow the assignment, because it gives the stored inner content this wrapper's
            // element name and so reads this.ContentField.
            global::Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // No content model is described at this level, because the inner type carries the
            // child element structure.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
