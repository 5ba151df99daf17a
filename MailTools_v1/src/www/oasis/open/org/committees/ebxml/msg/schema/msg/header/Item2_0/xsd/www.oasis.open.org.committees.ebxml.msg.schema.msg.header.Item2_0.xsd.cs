/*
 * Typed LINQ to XSD wrappers for parts of the ebXML message header schema, each class viewing an
 * XElement through properties instead of raw XML. To and From hold a repeating PartyId list and
 * one Role child, while Description, CPAId and sequenceNumbertype carry simple text or number
 * content with optional attributes. The sealed classes statustype, messageStatustype,
 * nonemptystring and severitytype only hold static validators, and nonemptystring.TypeDefinition
 * is what the Role, Description and CPAId setters check against. The element classes share
 * LinqToXsdTypeManager.Instance for conversions. To and From also build static per-class metadata
 * (a child-name-to-type dictionary and a sequence content model) once in their static
 * constructors.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
    using System.Xml.Linq;
    
    
    /// <summary>
    ///Type class for element member To in Content Model
    ///</summary>
    /// <xsd>
    ///    <xsd:element maxOccurs="unbounded" name="PartyId" type="PartyId" />
    ///    <xsd:element name="Role" type="nonemptystring" />
    /// </xsd>
    public class To : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached typed view over the PartyId children; it stays null until the PartyId getter
        /// first runs or the setter supplies a list. The attribute only hides the field from
        /// debugger variable windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PartyId> PartyIdField;
        
        /// <summary>
        /// Shared by all To instances and filled once in the static constructor; it maps each
        /// allowed child element name to the CLR type used for it, and the metadata interface
        /// returns it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model of PartyId followed by Role, built once in the static constructor and
        /// returned unchanged by GetContentModel for every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Allows a cast such as (To)someElement; a null element gives a null wrapper instead of a
        /// failure, so optional children can be cast without a check.
        /// </summary>
        public static explicit operator To(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            // Non-null elements are wrapped through the shared type manager, so the conversion
            // uses the same type mappings as the rest of these classes.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<To>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once before the first use of To, so the dictionary and content model exist before
        /// any instance or metadata query needs them.
        /// </summary>
        static To() {
            // The dictionary must be created before BuildElementDictionary runs, because that
            // method calls Add on this field and would fail on null.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order of entries fixes the schema order: all PartyId elements come before Role.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"))});
        }
        
        /// <summary>
        /// Creates an empty To element; PartyId and Role children appear only when their setters or
        /// the list are used.
        /// </summary>
        public To() {
        }
        
        /// <xsd>
        ///<xsd:element maxOccurs="unbounded" name="PartyId" type="PartyId" />
        ///</xsd>
        public System.Collections.Generic.IList<PartyId> PartyId {
            // Lazy creation means reading PartyId on an element with no PartyId children still
            // returns a usable, empty list rather than null.
            get {
                if ((this.PartyIdField == null)) {
                    // The list is bound to this element and to the namespaced PartyId name, so
                    // adding to it works on this element's PartyId children.
                    this.PartyIdField = new Xml.Schema.Linq.XTypedList<PartyId>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                }
                return this.PartyIdField;
            }
            // Three cases: null, first assignment, or replacement of an existing list's contents.
            set {
                // A null value only clears the cached list field here; the next getter call builds
                // a new view.
                if ((value == null)) {
                    this.PartyIdField = null;
                }
                else {
                    // With no cached list yet, Initialize builds one bound to this element from
                    // the given values.
                    if ((this.PartyIdField == null)) {
                        this.PartyIdField = Xml.Schema.Linq.XTypedList<PartyId>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                    }
                    else {
                        // With a cached list already present, its contents are replaced by the new
                        // values and the same list object is kept.
                        Xml.Schema.Linq.XTypedServices.SetList(this.PartyIdField, value);
                    }
                }
            }
        }
        
        /// <xsd>
        ///<xsd:element name="Role" type="nonemptystring" />
        ///</xsd>
        public string Role {
            // Finds the first Role child in the header namespace; a Role in another namespace is
            // not matched.
            get {
                System.Xml.Linq.XElement xe = this.Element(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                // Reads with the plain xsd:string datatype, so the minLength rule of
                // nonemptystring is checked when writing, not when reading.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Writes go through nonemptystring.TypeDefinition: "x" passes the minLength of 1,
            // while "" does not pass the check.
            set {
                this.SetElementWithValidation(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, "Role", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Explicit interface members like this one are reachable only through an IXMetaData
        /// reference, which keeps the metadata out of the public API of To.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Reports the qualified schema name of this element, To in the header namespace,
        /// independent of any name the wrapped XElement may carry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("To", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Element marks this class as backing a top-level schema element, unlike
        /// sequenceNumbertype, which reports Fragment.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same shared type manager used by the cast operator and the PartyId list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// The three Save overloads all write the underlying XElement (Untyped) to a file path,
        /// TextWriter or XmlWriter.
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
        
        /// <summary>
        /// Reads a file by path and returns it typed as To.
        /// </summary>
        public static To Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<To>(xmlFile);
        }
        
        /// <summary>
        /// Same as Load, but takes the XML text itself instead of a file path.
        /// </summary>
        public static To Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<To>(xml);
        }
        
        /// <summary>
        /// Returns a copy of this wrapper, declared as the XTypedElement base type, so callers cast
        /// the result back to To.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Called only from the static constructor; each key may be added once, so a second call
        /// would fail on duplicate keys.
        /// </summary>
        private static void BuildElementDictionary() {
            // PartyId children map to the PartyId wrapper type, while Role below maps to string
            // because it has simple content.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(PartyId));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(string));
        }
        
        /// <summary>
        /// Hands out the cached static model, so every instance shares one content model object.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///Type class for element member From in Content Model
    ///</summary>
    /// <xsd>
    ///    <xsd:element maxOccurs="unbounded" name="PartyId" type="PartyId" />
    ///    <xsd:element name="Role" type="nonemptystring" />
    /// </xsd>
    public class From : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Same role as the PartyId field in To: a lazily created view over this element's PartyId
        /// children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PartyId> PartyIdField;
        
        /// <summary>
        /// Separate from the To dictionary, because static fields belong to each class; it is
        /// filled once in the static constructor of From.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Null in gives null out; any other element is wrapped as From through the shared type
        /// manager.
        /// </summary>
        public static explicit operator From(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<From>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same setup order as in To: create the dictionary, fill it, then build the
        /// PartyId-then-Role sequence model.
        /// </summary>
        static From() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"))});
        }
        
        public From() {
        }
        
        /// <xsd>
        ///<xsd:element maxOccurs="unbounded" name="PartyId" type="PartyId" />
        ///</xsd>
        public System.Collections.Generic.IList<PartyId> PartyId {
            // As in To, the first read creates an empty list bound to this element, so the result
            // is never null.
            get {
                if ((this.PartyIdField == null)) {
                    this.PartyIdField = new Xml.Schema.Linq.XTypedList<PartyId>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                }
                return this.PartyIdField;
            }
            // Null clears only the cached list; otherwise the first assignment initializes a list
            // from the value and later ones replace the existing list's contents.
            set {
                if ((value == null)) {
                    this.PartyIdField = null;
                }
                else {
                    if ((this.PartyIdField == null)) {
                        this.PartyIdField = Xml.Schema.Linq.XTypedList<PartyId>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.PartyIdField, value);
                    }
                }
            }
        }
        
        /// <xsd>
        ///<xsd:element name="Role" type="nonemptystring" />
        ///</xsd>
        public string Role {
            // Reads the first namespaced Role child as a plain string without the minLength check.
            get {
                System.Xml.Linq.XElement xe = this.Element(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            // Validated against nonemptystring, so an empty Role does not pass the check.
            set {
                this.SetElementWithValidation(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, "Role", nonemptystring.TypeDefinition);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The only metadata value that differs from To: the schema name is From in the
                // same namespace.
                return System.Xml.Linq.XName.Get("From", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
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
        /// Writes the underlying XElement; the other two overloads do the same to a TextWriter or
        /// XmlWriter.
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
        
        /// <summary>
        /// Load reads from a file path and Parse from an XML string, both returning a From.
        /// </summary>
        public static From Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<From>(xmlFile);
        }
        
        public static From Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<From>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Same two entries as in To; it is called once from the static constructor, so duplicate
        /// adds do not happen.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(PartyId));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///Type class for element member Description in Content Model
    ///</summary>
    /// <xsd>
    ///    <xsd:element name="Description" type="nonemptystring" />
    /// </xsd>
    public class Description : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Text-only element: there is no child dictionary or content model field, and casting null
        /// returns null.
        /// </summary>
        public static explicit operator Description(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Description>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public Description() {
        }
        
        /// <summary>
        /// The value is the element's own text, read from Untyped rather than from a child element.
        /// </summary>
        public string TypedValue {
            get {
                System.Xml.Linq.XElement xe = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // "TypedValue" is passed as the property name for validation against
                // nonemptystring, so empty text does not pass the check.
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Maps to the xml:lang attribute in the standard XML namespace, not to an attribute in the
        /// header namespace.
        /// </summary>
        public string lang {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("lang", "http://www.w3.org/XML/1998/namespace"));
                // Parsed with the xsd:language datatype, so a tag such as "en-US" is read as a
                // string.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Language).Datatype);
            }
            set {
                // Written through the language datatype without an extra restriction from this
                // schema.
                this.SetAttribute(System.Xml.Linq.XName.Get("lang", "http://www.w3.org/XML/1998/namespace"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Language).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Description", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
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
        public void Save(string xmlFile) {
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, Untyped);
        }
        
        public static Description Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<Description>(xmlFile);
        }
        
        public static Description Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Description>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Simple content has no child sequence, so the library's default model is returned instead
        /// of a cached one.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///Type class for element member sequenceNumbertype in Content Model
    ///</summary>
    /// <xsd>
    ///    <xsd:complexType name="sequenceNumber.type">
    ///        <xsd:simpleContent>
    ///            <xsd:extension base="xsd:nonNegativeInteger">
    ///                <xsd:attribute default="Continue" form="default" name="status" type="statustype" />
    ///            </xsd:extension>
    ///        </xsd:simpleContent>
    ///    </xsd:complexType>
    /// </xsd>
    public class sequenceNumbertype : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Matches the default in the schema comment; the status getter returns it when the
        /// attribute is absent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static string statusDefaultValue = "Continue";
        
        /// <summary>
        /// Casting null returns null; other elements are wrapped through the shared type manager.
        /// </summary>
        public static explicit operator sequenceNumbertype(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<sequenceNumbertype>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public sequenceNumbertype() {
        }
        
        /// <summary>
        /// xsd:nonNegativeInteger has no fixed size, so it is read as decimal instead of a
        /// fixed-width integer type; text "42" reads as 42m.
        /// </summary>
        public decimal TypedValue {
            get {
                System.Xml.Linq.XElement xe = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // Written with SetValue against the nonNegativeInteger datatype, not with
                // SetValueWithValidation as the string properties use.
                this.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// The status attribute lives in the header namespace, as the form="default" in the schema
        /// comment leads to here.
        /// </summary>
        public string status {
            get {
                System.Xml.Linq.XAttribute xa = this.Attribute(System.Xml.Linq.XName.Get("status", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
                // With no status attribute, the default "Continue" is returned; for an element
                // with text 5 and no attribute, TypedValue is 5 and status is "Continue".
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype, statusDefaultValue);
            }
            set {
                // The value is written through the NMTOKEN datatype; statustype.TypeDefinition is
                // not passed here.
                this.SetAttribute(System.Xml.Linq.XName.Get("status", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // The reported schema name is the complex type name sequenceNumber.type, not an
                // element name.
                return System.Xml.Linq.XName.Get("sequenceNumber.type", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment, unlike the other classes here, which report Element; this class has no
                // Save, Load or Parse members.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Copies this wrapper; the result is typed as the XTypedElement base.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Simple content again, so the default model is returned.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///Type class for simpleType statustype
    ///</summary>
    /// <xsd>
    ///    <xsd:simpleType name="statustype">
    ///        <xsd:restriction base="xsd:NMTOKEN">
    ///            <xsd:enumeration value="Reset" />
    ///            <xsd:enumeration value="Continue" />
    ///        </xsd:restriction>
    ///    </xsd:simpleType>
    /// </xsd>
    public sealed class statustype {
        
        /// <summary>
        /// The private constructor means the class is never instantiated; it only holds
        /// TypeDefinition.
        /// </summary>
        private statustype() {
        }
        
        /// <summary>
        /// NMTOKEN values limited to the two listed tokens, "Reset" and "Continue"; the Enumeration
        /// flag marks the list as the active facet.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                        "Reset",
                        "Continue"}, 0, 0, null, null, 0, null, null, 0, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    ///Type class for simpleType messageStatustype
    ///</summary>
    /// <xsd>
    ///    <xsd:simpleType name="messageStatustype">
    ///        <xsd:restriction base="xsd:NMTOKEN">
    ///            <xsd:enumeration value="UnAuthorized" />
    ///            <xsd:enumeration value="NotRecognized" />
    ///            <xsd:enumeration value="Received" />
    ///            <xsd:enumeration value="Processed" />
    ///            <xsd:enumeration value="Forwarded" />
    ///        </xsd:restriction>
    ///    </xsd:simpleType>
    /// </xsd>
    public sealed class messageStatustype {
        
        /// <summary>
        /// Never instantiated; the class is only a holder for the static validator below.
        /// </summary>
        private messageStatustype() {
        }
        
        /// <summary>
        /// NMTOKEN restricted to the five listed status tokens; a token outside the list, such as
        /// "Pending", does not pass.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                        "UnAuthorized",
                        "NotRecognized",
                        "Received",
                        "Processed",
                        "Forwarded"}, 0, 0, null, null, 0, null, null, 0, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    ///Type class for simpleType nonemptystring
    ///</summary>
    /// <xsd>
    ///    <xsd:simpleType name="nonemptystring">
    ///        <xsd:restriction base="xsd:string">
    ///            <xsd:minLength value="1" />
    ///        </xsd:restriction>
    ///    </xsd:simpleType>
    /// </xsd>
    public sealed class nonemptystring {
        
        /// <summary>
        /// Never instantiated; its TypeDefinition is used by the Role, Description and CPAId
        /// setters.
        /// </summary>
        private nonemptystring() {
        }
        
        /// <summary>
        /// Only the MinLength flag is set, with the value 1 in the facet arguments, so "" fails and
        /// any string of one or more characters passes, with whitespace preserved as given.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.MinLength, null, 0, 0, null, null, 0, null, null, 1, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    ///Type class for simpleType severitytype
    ///</summary>
    /// <xsd>
    ///    <xsd:simpleType name="severitytype">
    ///        <xsd:restriction base="xsd:NMTOKEN">
    ///            <xsd:enumeration value="Warning" />
    ///            <xsd:enumeration value="Error" />
    ///        </xsd:restriction>
    ///    </xsd:simpleType>
    /// </xsd>
    public sealed class severitytype {
        
        /// <summary>
        /// Never instantiated; the class only exposes TypeDefinition.
        /// </summary>
        private severitytype() {
        }
        
        /// <summary>
        /// NMTOKEN restricted to the two listed tokens, "Warning" and "Error".
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NmToken), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Enumeration, new object[] {
                        "Warning",
                        "Error"}, 0, 0, null, null, 0, null, null, 0, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    ///Type class for element member CPAId in Content Model
    ///</summary>
    /// <xsd>
    ///    <xsd:element name="CPAId" type="nonemptystring" />
    /// </xsd>
    public class CPAId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Casting null returns null; other elements are wrapped through the shared type manager.
        /// </summary>
        public static explicit operator CPAId(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CPAId>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public CPAId() {
        }
       
        /// <summary>
        /// Assigns through TypedValue, so constructor input gets the same nonemptystring check as a
        /// later assignment; new CPAId("") does not pass it.
        /// </summary>
        public CPAId(string content) {
            this.TypedValue = content;
        }

        /// <summary>
        /// The value is the element's own text, read as a plain xsd:string.
        /// </summary>
        public string TypedValue {
            get {
                System.Xml.Linq.XElement xe = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(xe, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // Validation uses nonemptystring, so empty text does not pass the check.
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Reports CPAId in the header namespace as the schema name.
                return System.Xml.Linq.XName.Get("CPAId", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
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
        /// Writes the underlying XElement; the overloads below write to a TextWriter or XmlWriter
        /// instead.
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
        
        /// <summary>
        /// Load reads from a file path and Parse from an XML string, both returning a CPAId.
        /// </summary>
        public static CPAId Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<CPAId>(xmlFile);
        }
        
        public static CPAId Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<CPAId>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Text-only element, so the default content model is returned.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
