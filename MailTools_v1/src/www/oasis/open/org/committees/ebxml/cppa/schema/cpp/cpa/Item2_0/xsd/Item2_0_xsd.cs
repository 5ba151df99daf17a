/*
 * Strongly typed wrappers over LINQ to XML elements for five elements of the ebXML CPP/CPA 2.0
 * schema: Comment, SimplePart, SecurityDetails, TrustAnchors and SecurityPolicy. Each class stores
 * nothing of its own beyond cached list wrappers; every property reads or writes the underlying
 * XElement (Untyped) through the Xml.Schema.Linq runtime, which parses and validates values
 * against built-in XSD datatypes. An XElement becomes a typed object through the explicit cast,
 * Load or Parse, and is written back with Save. The runtime finds each element's qualified name,
 * child element types and expected child order through the IXMetaData members. All of these go
 * through the shared LinqToXsdTypeManager.Instance.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    /// <summary>
    ///Strongly-typed and parameterized XElement type.
    ///Generated from XML schema source element: Comment
    ///</summary>
    public class Comment : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Auto-generated constructor for System.Xml.Linq.XElement casting.
        ///</summary>
        public static explicit operator Comment(System.Xml.Linq.XElement xe) {
            // A null source element yields a null Comment rather than an exception, so casting the
            // result of a child lookup that found nothing, such as (Comment)parent.Element(name),
            // gives null.
            if ((xe == null)) {
                return default(Comment);
            }
            // The existing XElement is wrapped through the shared type manager; nothing here
            // checks that its name is actually Comment.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Comment>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Auto-generated default constructor.
        /// </summary>
        public Comment() {
        }
        
        
        
        /// <summary>
        /// Text content of the element, read from and written to the wrapped XElement itself rather
        /// than to a child or attribute.
        /// </summary>
        public string TypedValue {
            get {
                System.Xml.Linq.XElement tempXel = this.Untyped;
                // The getter parses the content with the built-in xs:string datatype, so any text
                // comes back as read, including an empty string.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempXel, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // The setter checks the value against the schema's nonemptystring type, which is
                // stricter than the xs:string used by the getter, so a value read back may not
                // pass when written again unchanged.
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The xml:lang attribute, which carries the language of the comment text.
        /// </summary>
        public string lang {
            get {
                // The attribute name is in the reserved XML namespace, so it matches xml:lang and
                // not a plain unprefixed lang attribute.
                System.Xml.Linq.XAttribute tempXa = this.Attribute(System.Xml.Linq.XName.Get("lang", "http://www.w3.org/XML/1998/namespace"));
                // Parsed with the xs:language datatype; the setter writes with the same datatype,
                // so reading and writing use one type.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempXa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Language).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("lang", "http://www.w3.org/XML/1998/namespace"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Language).Datatype);
            }
        }
        
        /// <summary>
        /// Qualified name the runtime uses to match this class to its schema element; changing the
        /// local name or the namespace breaks that mapping.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Comment", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a global element declaration rather than from a named
        /// complex type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Each class in this namespace hands back the same type manager singleton that its cast
        /// uses, so lookups and conversions stay on one registry.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Every Save overload writes the untyped XElement held by this wrapper, so edits made
        /// through the typed properties are already in what gets written.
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
        /// Auto-generated static load method for XML files.
        /// </summary>
        public static Comment Load(string xmlFile) {
            // Reads an XML file and returns its root as a Comment.
            return Xml.Schema.Linq.XTypedServices.Load<Comment>(xmlFile);
        }
        
        /// <summary>
        /// Auto-generated static parse method for XML strings.
        /// </summary>
        public static Comment Parse(string xml) {
            // Same as Load, but the XML comes from a string rather than a file path.
            return Xml.Schema.Linq.XTypedServices.Parse<Comment>(xml);
        }
        
        /// <summary>
        /// Returns the base XTypedElement type, so callers must cast the copy back to Comment.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Comment has text content only, so it returns the runtime's Default content model and
        /// builds no static sequence or element dictionary.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///Strongly-typed and parameterized XElement type.
    ///Generated from XML schema source element: SimplePart
    ///</summary>
    public class SimplePart : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached list wrapper over the NamespaceSupported children; it stays null until the
        /// property is first read or set.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<NamespaceSupported> NamespaceSupportedField;
        /// <summary>
        /// Static map from child element qualified names to CLR types, shared by every SimplePart
        /// instance and filled once in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Static description of the expected child order, handed to the runtime through
        /// GetContentModel.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Auto-generated constructor for System.Xml.Linq.XElement casting.
        ///</summary>
        public static explicit operator SimplePart(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return default(SimplePart);
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SimplePart>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Auto-generated static constructor.
        /// </summary>
        static SimplePart() {
            // Variable localElementDictionary is generated for lazy resolution of local elements of complex types.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // The dictionary must be created on the line above before this call adds to it;
            // swapping the two lines would make the static constructor throw on first use of the
            // class.
            BuildElementDictionary();
            // The sequence holds a single named entry, NamespaceSupported, in the schema's
            // namespace.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        /// <summary>
        /// Auto-generated default constructor.
        /// </summary>
        public SimplePart() {
        }
        
        /// <summary>
        /// Gets or sets NamespaceSupported list.
        /// </summary>
        public System.Collections.Generic.IList<NamespaceSupported> NamespaceSupported {
            get {
                // Created on first read, so a plain get on a fresh object never returns null; the
                // list is bound to this element and the NamespaceSupported name.
                if ((NamespaceSupportedField == null)) {
                    NamespaceSupportedField = new Xml.Schema.Linq.XTypedList<NamespaceSupported>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                // Repeated reads return the same cached wrapper until the setter replaces or
                // clears it.
                return NamespaceSupportedField;
            }
            set {
                // Assigning null only drops the cached wrapper; this code does not itself remove
                // any NamespaceSupported child elements.
                if ((value == null)) {
                    NamespaceSupportedField = null;
                }
                else {
                    if ((NamespaceSupportedField == null)) {
                        // With no cached wrapper yet, a new one is built from the supplied items
                        // and bound to this element.
                        NamespaceSupportedField = Xml.Schema.Linq.XTypedList<NamespaceSupported>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // With a wrapper already cached, its contents are replaced by the supplied
                        // items instead of creating another wrapper.
                        Xml.Schema.Linq.XTypedServices.SetList(NamespaceSupportedField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Optional id attribute; the getter returns null when the attribute is absent.
        /// </summary>
        public string id {
            get {
                // The attribute name carries the schema's namespace, so an unqualified id
                // attribute in a document does not match here.
                System.Xml.Linq.XAttribute tempXa = this.Attribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((tempXa == null)) {
                    return default(string);
                }
                else {
                    // Parsed with the xs:ID datatype, the same type the setter writes with.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempXa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
                }
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Optional MIME type of the part, held as an xs:string attribute in the schema's
        /// namespace; null when absent.
        /// </summary>
        public string mimetype {
            get {
                System.Xml.Linq.XAttribute tempXa = this.Attribute(System.Xml.Linq.XName.Get("mimetype", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((tempXa == null)) {
                    return default(string);
                }
                else {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempXa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("mimetype", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Optional MIME parameters, read and written the same way as mimetype: xs:string in the
        /// schema's namespace, null when absent.
        /// </summary>
        public string mimeparameters {
            get {
                System.Xml.Linq.XAttribute tempXa = this.Attribute(System.Xml.Linq.XName.Get("mimeparameters", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((tempXa == null)) {
                    return default(string);
                }
                else {
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempXa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                }
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("mimeparameters", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// XLink role of the part, returned as a System.Uri.
        /// </summary>
        public System.Uri role {
            get {
                // Unlike the other attributes here, this one is looked up in the XLink namespace,
                // not the schema's own.
                System.Xml.Linq.XAttribute tempXa = this.Attribute(System.Xml.Linq.XName.Get("role", "http://www.w3.org/1999/xlink"));
                if ((tempXa == null)) {
                    return default(System.Uri);
                }
                else {
                    // The attribute is parsed with the xs:anyURI datatype into a System.Uri; the
                    // setter writes it back with the same datatype.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(tempXa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
                }
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("role", "http://www.w3.org/1999/xlink"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the static child name to type map so the runtime can resolve NamespaceSupported
        /// children to their CLR type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name that ties this class to the SimplePart element of the schema.
                return System.Xml.Linq.XName.Get("SimplePart", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the wrapped element to a file path.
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
        /// Auto-generated static load method for XML files.
        /// </summary>
        public static SimplePart Load(string xmlFile) {
            // Reads an XML file and returns its root as a SimplePart.
            return Xml.Schema.Linq.XTypedServices.Load<SimplePart>(xmlFile);
        }
        
        /// <summary>
        /// Auto-generated static parse method for XML strings.
        /// </summary>
        public static SimplePart Parse(string xml) {
            // Parses an XML string into a SimplePart.
            return Xml.Schema.Linq.XTypedServices.Parse<SimplePart>(xml);
        }
        
        /// <summary>
        /// The copy comes back typed as XTypedElement, so callers must cast it to SimplePart.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each child name may be registered only once;
        /// this runs only from the static constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(NamespaceSupported));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the single-entry sequence built in the static constructor.
            return contentModel;
        }
    }
    
    /// <summary>
    ///Strongly-typed and parameterized XElement type.
    ///Generated from XML schema source element: SecurityDetails
    ///</summary>
    public class SecurityDetails : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Static map of this element's two child names to their CLR types, shared by all
        /// instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        /// <summary>
        /// Static sequence content model for SecurityDetails, built once in the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Auto-generated constructor for System.Xml.Linq.XElement casting.
        ///</summary>
        public static explicit operator SecurityDetails(System.Xml.Linq.XElement xe) {
            // A null XElement yields a null SecurityDetails, which the TrustAnchors and
            // SecurityPolicy getters below rely on for missing children.
            if ((xe == null)) {
                return default(SecurityDetails);
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SecurityDetails>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Auto-generated static constructor.
        /// </summary>
        static SecurityDetails() {
            // Variable localElementDictionary is generated for lazy resolution of local elements of complex types.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // Same ordering rule as in SimplePart: the dictionary has to exist before
            // BuildElementDictionary fills it.
            BuildElementDictionary();
            // The sequence gives the child order TrustAnchors then SecurityPolicy, which the
            // runtime uses to place a child when it is set.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("TrustAnchors", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SecurityPolicy", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        /// <summary>
        /// Auto-generated default constructor.
        /// </summary>
        public SecurityDetails() {
        }
        
        /// <summary>
        /// Gets or sets TrustAnchors element.
        /// </summary>
        public TrustAnchors TrustAnchors {
            get {
                // Looks up the first TrustAnchors child by its qualified name in the schema's
                // namespace.
                System.Xml.Linq.XElement tempXe = this.Element(System.Xml.Linq.XName.Get("TrustAnchors", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((tempXe == null)) {
                    // Returns null when no TrustAnchors child exists.
                    return default(TrustAnchors);
                }
                else {
                    // The explicit TrustAnchors cast wraps the found child through the type
                    // manager.
                    return ((TrustAnchors)(tempXe));
                }
            }
            set {
                // Writes the child through the runtime, which uses the content model above to
                // decide where the element goes.
                this.SetElement(System.Xml.Linq.XName.Get("TrustAnchors", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets SecurityPolicy element.
        /// </summary>
        public SecurityPolicy SecurityPolicy {
            get {
                // Same lookup pattern as TrustAnchors, for the SecurityPolicy child.
                System.Xml.Linq.XElement tempXe = this.Element(System.Xml.Linq.XName.Get("SecurityPolicy", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((tempXe == null)) {
                    return default(SecurityPolicy);
                }
                else {
                    // Wraps the found child with the explicit SecurityPolicy cast.
                    return ((SecurityPolicy)(tempXe));
                }
            }
            set {
                // Writes the SecurityPolicy child through the runtime, which places it using the
                // same content model.
                this.SetElement(System.Xml.Linq.XName.Get("SecurityPolicy", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets securityId attribute.
        /// </summary>
        public string securityId {
            // Identifier attribute of the security details, held in the schema's namespace; null
            // when absent.
            get {
                System.Xml.Linq.XAttribute tempXa = this.Attribute(System.Xml.Linq.XName.Get("securityId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((tempXa == null)) {
                    return default(string);
                }
                else {
                    // Parsed with the xs:ID datatype, as with SimplePart.id.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<string>(tempXa, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
                }
            }
            set {
                // The setter writes the value with the same xs:ID datatype.
                this.SetAttribute(System.Xml.Linq.XName.Get("securityId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Gives the runtime the name to type map for the TrustAnchors and SecurityPolicy
                // children.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name that ties this class to the SecurityDetails element.
                return System.Xml.Linq.XName.Get("SecurityDetails", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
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
        
        /// <summary>
        /// Auto-generated static load method for XML files.
        /// </summary>
        public static SecurityDetails Load(string xmlFile) {
            // Reads an XML file and returns its root as SecurityDetails.
            return Xml.Schema.Linq.XTypedServices.Load<SecurityDetails>(xmlFile);
        }
        
        /// <summary>
        /// Auto-generated static parse method for XML strings.
        /// </summary>
        public static SecurityDetails Parse(string xml) {
            // Parses an XML string into SecurityDetails.
            return Xml.Schema.Linq.XTypedServices.Parse<SecurityDetails>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Returns an XTypedElement that callers must cast back to SecurityDetails.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers both children once each; a second Add of either name would throw.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("TrustAnchors", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(TrustAnchors));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SecurityPolicy", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SecurityPolicy));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    ///Strongly-typed and parameterized XElement type.
    ///Generated from XML schema source element: TrustAnchors
    ///</summary>
    public class TrustAnchors : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        /// <summary>
        /// Cached wrapper over the AnchorCertificateRef children; the element name and the item
        /// type CertificateReftype differ.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CertificateReftype> AnchorCertificateRefField;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Auto-generated constructor for System.Xml.Linq.XElement casting.
        ///</summary>
        public static explicit operator TrustAnchors(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                // A null XElement yields a null TrustAnchors.
                return default(TrustAnchors);
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<TrustAnchors>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Auto-generated static constructor.
        /// </summary>
        static TrustAnchors() {
            // Variable localElementDictionary is generated for lazy resolution of local elements of complex types.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            // The dictionary is created on the line above before this call fills it.
            BuildElementDictionary();
            // The sequence has one entry, AnchorCertificateRef, which may repeat as a list.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("AnchorCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        /// <summary>
        /// Auto-generated default constructor.
        /// </summary>
        public TrustAnchors() {
        }
        
        /// <summary>
        /// Gets or sets AnchorCertificateRef list.
        /// </summary>
        public System.Collections.Generic.IList<CertificateReftype> AnchorCertificateRef {
            get {
                if ((AnchorCertificateRefField == null)) {
                    // Built lazily on first read and bound to this element under the
                    // AnchorCertificateRef name, so reads never return null.
                    AnchorCertificateRefField = new Xml.Schema.Linq.XTypedList<CertificateReftype>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("AnchorCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return AnchorCertificateRefField;
            }
            set {
                if ((value == null)) {
                    // Clearing with null only discards the cached wrapper; this code does not
                    // touch the existing child elements.
                    AnchorCertificateRefField = null;
                }
                else {
                    if ((AnchorCertificateRefField == null)) {
                        // On first assignment the wrapper is built from the supplied
                        // CertificateReftype items.
                        AnchorCertificateRefField = Xml.Schema.Linq.XTypedList<CertificateReftype>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("AnchorCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // Later assignments replace the items in the existing wrapper rather than
                        // creating a new one.
                        Xml.Schema.Linq.XTypedServices.SetList(AnchorCertificateRefField, value);
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the map that resolves AnchorCertificateRef children to
                // CertificateReftype.
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name that ties this class to the TrustAnchors element.
                return System.Xml.Linq.XName.Get("TrustAnchors", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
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
        
        /// <summary>
        /// Auto-generated static load method for XML files.
        /// </summary>
        public static TrustAnchors Load(string xmlFile) {
            // Reads an XML file and returns its root as TrustAnchors.
            return Xml.Schema.Linq.XTypedServices.Load<TrustAnchors>(xmlFile);
        }
        
        /// <summary>
        /// Auto-generated static parse method for XML strings.
        /// </summary>
        public static TrustAnchors Parse(string xml) {
            // Parses an XML string into TrustAnchors.
            return Xml.Schema.Linq.XTypedServices.Parse<TrustAnchors>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Callers must cast the returned copy back to TrustAnchors.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // Maps the AnchorCertificateRef element name to CertificateReftype, so children
            // resolve to that type and not to a class named after the element.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("AnchorCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CertificateReftype));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the one-entry sequence built in the static constructor.
            return contentModel;
        }
    }
    
    /// <summary>
    ///Strongly-typed and parameterized XElement type.
    ///Generated from XML schema source element: SecurityPolicy
    ///</summary>
    public class SecurityPolicy : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Auto-generated constructor for System.Xml.Linq.XElement casting.
        ///</summary>
        public static explicit operator SecurityPolicy(System.Xml.Linq.XElement xe) {
            // A null XElement yields a null SecurityPolicy; SecurityDetails.SecurityPolicy uses
            // this for a missing child.
            if ((xe == null)) {
                return default(SecurityPolicy);
            }
            // Wraps the given element through the shared type manager without checking its name.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SecurityPolicy>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Auto-generated default constructor.
        /// </summary>
        public SecurityPolicy() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified name that ties this class to the SecurityPolicy element.
                return System.Xml.Linq.XName.Get("SecurityPolicy", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the wrapped element to a file path, as the other classes do.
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
        /// Auto-generated static load method for XML files.
        /// </summary>
        public static SecurityPolicy Load(string xmlFile) {
            // Reads an XML file and returns its root as SecurityPolicy.
            return Xml.Schema.Linq.XTypedServices.Load<SecurityPolicy>(xmlFile);
        }
        
        /// <summary>
        /// Auto-generated static parse method for XML strings.
        /// </summary>
        public static SecurityPolicy Parse(string xml) {
            // Parses an XML string into SecurityPolicy.
            return Xml.Schema.Linq.XTypedServices.Parse<SecurityPolicy>(xml);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Callers must cast the returned copy back to SecurityPolicy.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // SecurityPolicy declares no child properties, so like Comment it returns the
            // runtime's Default content model and keeps no element dictionary.
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
