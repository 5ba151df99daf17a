namespace www.w3.org.Item2000.Item09.xmldsig {
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Collections.Generic;
    using System.Runtime.Versioning;
    using System;
    using www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Wraps an element whose text content is base64 binary and which may carry an Id attribute; it
    /// has no child elements.
    /// </summary>
    public class SignatureValueType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// A null element gives a null wrapper instead of an exception, so callers can cast the
        /// result of Element() directly even when the child is missing.
        /// </summary>
        public static explicit operator SignatureValueType(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<SignatureValueType>(xe, LinqToXsdTypeManager.Instance);
        }

        public SignatureValueType() {
        }

        /// <summary>
        /// The getter decodes the element text as xs:base64Binary into a new byte array on every
        /// read. The setter encodes the given bytes back into the element text using the same
        /// datatype.
        /// </summary>
        public byte[] TypedValue {
            get {
                XElement x = this.Untyped;
                return XTypedServices.ParseValue<byte[]>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetValue(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary).Datatype);
            }
        }

        /// <summary>
        /// Reads or writes the unqualified Id attribute as an xs:ID value; the lookup uses the
        /// empty namespace, so a namespaced Id attribute is not found.
        /// </summary>
        public string Id {
            get {
                XAttribute a = Attribute(XName.Get("Id", ""));
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Schema type name used by the library to identify this wrapper; the namespace string must
        /// match the one used for child element names elsewhere in this namespace block.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SignatureValueType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema fragment; every class here returns the same
        /// value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Produces a deep copy typed as SignatureValueType, so the copy is detached from the
        /// original element tree.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SignatureValueType>(this);
        }
        
        /// <summary>
        /// With no child elements to order, the default content model is returned instead of a
        /// per-type static one.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps SignedInfo: a CanonicalizationMethod, a SignatureMethod and a repeating Reference
    /// child, plus an optional Id attribute.
    /// </summary>
    public class SignedInfoType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view over the Reference children, created on first read of the Reference
        /// property and tied to this instance's element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Reference> ReferenceField;
        
        /// <summary>
        /// Static map from child element name to wrapper type, shared by all instances and filled
        /// once in the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Static ordered content model; the order here decides where SetElement places a new child
        /// relative to its siblings.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator SignedInfoType(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<SignedInfoType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must be allocated before BuildElementDictionary runs, because that method
        /// only adds to it. The sequence lists CanonicalizationMethod, then SignatureMethod, then
        /// Reference, matching the order children must take in the XML.
        /// </summary>
        static SignedInfoType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#")),
                        new NamedContentModelEntity(XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#")),
                        new NamedContentModelEntity(XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public SignedInfoType() {
        }
        
        /// <summary>
        /// Finds the first child with this name and casts it to the wrapper type. The setter
        /// replaces or inserts that child at the position the content model gives it.
        /// </summary>
        public CanonicalizationMethod CanonicalizationMethod {
            get {
                XElement e = Element(XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"));
                return ((CanonicalizationMethod)(e));
            }
            set {
                SetElement(XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        public SignatureMethod SignatureMethod {
            get {
                XElement e = Element(XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"));
                return ((SignatureMethod)(e));
            }
            set {
                SetElement(XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        /// <summary>
        /// The getter builds the list lazily, so repeated reads return the same list object.
        /// Changes made through that list act on the Reference children of this element.
        /// </summary>
        public IList<Reference> Reference {
            get {
                if ((this.ReferenceField == null)) {
                    this.ReferenceField = new XTypedList<Reference>(this, LinqToXsdTypeManager.Instance, XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.ReferenceField;
            }
            set {
                // Assigning null only drops the cached list object; the next read builds a fresh
                // list over whatever Reference children the element still has.
                if ((value == null)) {
                    this.ReferenceField = null;
                }
                else {
                    // On the first assignment the list is built from the given items. Once a list
                    // exists, SetList reuses it and loads the new items into it, so the same list
                    // object is kept.
                    if ((this.ReferenceField == null)) {
                        this.ReferenceField = XTypedList<Reference>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        XTypedServices.SetList<Reference>(this.ReferenceField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Same unqualified xs:ID attribute handling as in SignatureValueType.
        /// </summary>
        public string Id {
            get {
                XAttribute a = Attribute(XName.Get("Id", ""));
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SignedInfoType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SignedInfoType>(this);
        }
        
        /// <summary>
        /// Uses Dictionary.Add, which throws on a duplicate key, so this must run only once; the
        /// static constructor guarantees that.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("CanonicalizationMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(CanonicalizationMethod));
            localElementDictionary.Add(XName.Get("SignatureMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(SignatureMethod));
            localElementDictionary.Add(XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(Reference));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor, not a per-instance
        /// copy.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }

    /// <summary>
    /// Wraps CanonicalizationMethod: an Algorithm URI attribute plus any number of child elements
    /// from any namespace.
    /// </summary>
    public class CanonicalizationMethodType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Validation automaton shared by all instances, built once by InitFSM from the static
        /// constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        public static explicit operator CanonicalizationMethodType(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<CanonicalizationMethodType>(xe, LinqToXsdTypeManager.Instance);
        }

        static CanonicalizationMethodType() {
            InitFSM();
        }
        
        public CanonicalizationMethodType() {
        }
        
        /// <summary>
        /// Returns the child elements matched by the default wildcard. The property has no setter,
        /// so new children must be added through the underlying element.
        /// </summary>
        public IEnumerable<XElement> Any {
            get {
                return GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// Reads or writes the unqualified Algorithm attribute as xs:anyURI, converting between the
        /// attribute text and a Uri.
        /// </summary>
        public Uri Algorithm {
            get {
                XAttribute a = Attribute(XName.Get("Algorithm", ""));
                return XTypedServices.ParseValue<Uri>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Algorithm", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("CanonicalizationMethodType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<CanonicalizationMethodType>(this);
        }
        
        /// <summary>
        /// Exposes the automaton to the library in place of a content model, because wildcard
        /// content cannot be described as a fixed sequence of names.
        /// </summary>
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// Builds a one-state automaton: state 1 is both the start state and an accepting state.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> a = new Dictionary<int, Transitions>();
            // The ##any wildcard loops from state 1 back to 1, so zero children are accepted and
            // so is any number of elements from any namespace. For example, three foreign elements
            // step 1→1→1→1 and end in an accepting state.
            a.Add(1, new Transitions(new SingleTransition[] { new SingleTransition(new WildCard("##any", "http://www.w3.org/2000/09/xmldsig#"), 1)}));
            validationStates = new FSM(1, new Set<int>(new int[] { 1}), a);
        }
    }
    
    /// <summary>
    /// Wraps SignatureMethod: an Algorithm URI attribute, an optional integer HMACOutputLength
    /// child, and further child elements from other namespaces.
    /// </summary>
    public class SignatureMethodType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Maps HMACOutputLength to decimal, because that child holds a simple xs:integer value and
        /// not a wrapper type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        public static explicit operator SignatureMethodType(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<SignatureMethodType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary is allocated and filled before the automaton is built; all three steps
        /// run once per type.
        /// </summary>
        static SignatureMethodType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public SignatureMethodType() {
        }
        
        /// <summary>
        /// Yields null when the child is absent. Otherwise the child text is parsed as xs:integer
        /// into a decimal; decimal is used because xs:integer has no fixed bound.
        /// </summary>
        public decimal? HMACOutputLength {
            get {
                XElement e = Element(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"));
                if ((e == null)) {
                    return null;
                }
                else {
                    return XTypedServices.ParseValue<decimal>(e, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
                }
            }
            set {
                // Passing null presumably removes the child; a value is checked against the
                // HMACOutputLengthType definition before it is written.
                SetElementWithValidation(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"), value, "HMACOutputLength", HMACOutputLengthType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Same wildcard view as in CanonicalizationMethodType; here it exposes the children that
        /// are not HMACOutputLength.
        /// </summary>
        public IEnumerable<XElement> Any {
            get {
                return GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// Same unqualified xs:anyURI Algorithm attribute as in CanonicalizationMethodType.
        /// </summary>
        public Uri Algorithm {
            get {
                XAttribute a = Attribute(XName.Get("Algorithm", ""));
                return XTypedServices.ParseValue<Uri>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Algorithm", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SignatureMethodType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SignatureMethodType>(this);
        }
        
        /// <summary>
        /// Only HMACOutputLength is named; wildcard children have no fixed type and so get no
        /// entry.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"), typeof(decimal));
        }
        
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// Encodes the rule that HMACOutputLength may appear once, and only first, followed by any
        /// number of elements outside the xmldsig namespace.
        /// </summary>
        private static void InitFSM() {
            Dictionary<int, Transitions> a = new Dictionary<int, Transitions>();
            // From the start state, HMACOutputLength moves to state 2, and an element from another
            // namespace moves to state 3.
            a.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("HMACOutputLength", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 3)}));
            // States 2 and 3 each loop only on ##other, so neither accepts HMACOutputLength again.
            // For example, a foreign element followed by HMACOutputLength goes 1→3 and then has no
            // transition, so that order is rejected. HMACOutputLength followed by a foreign
            // element goes 1→2→2 and is accepted.
            a.Add(2, new Transitions(new SingleTransition[] { new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
            a.Add(3, new Transitions(new SingleTransition[] { new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 3)}));
            // Start state is 1, and all three states accept, so an empty element, HMACOutputLength
            // alone, or foreign elements alone all validate.
            validationStates = new FSM(1, new Set<int>(new int[] { 2, 1, 3}), a);
        }
    }
    
    /// <summary>
    /// Wraps Reference: a Transforms, DigestMethod and DigestValue sequence, with optional Id, URI
    /// and Type attributes.
    /// </summary>
    public class ReferenceType : XTypedElement, IXMetaData {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator ReferenceType(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<ReferenceType>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Allocates the dictionary before filling it, then builds the sequence model; both are
        /// shared by all instances.
        /// </summary>
        static ReferenceType() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The order Transforms, DigestMethod, DigestValue decides where SetElement inserts
            // each child. Setting DigestValue on an element that already holds Transforms places
            // it after both earlier siblings.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#")),
                        new NamedContentModelEntity(XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#")),
                        new NamedContentModelEntity(XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public ReferenceType() {
        }
        
        /// <summary>
        /// Each child property reads the first matching child and casts it to its wrapper type, and
        /// writes through SetElement under the same name.
        /// </summary>
        public Transforms Transforms {
            get {
                XElement e = Element(XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"));
                return ((Transforms)(e));
            }
            set {
                SetElement(XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        public DigestMethod DigestMethod {
            get {
                XElement e = Element(XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"));
                return ((DigestMethod)(e));
            }
            set {
                SetElement(XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        public DigestValue DigestValue {
            get {
                XElement e = Element(XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"));
                return ((DigestValue)(e));
            }
            set {
                SetElement(XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        public string Id {
            get {
                XAttribute a = Attribute(XName.Get("Id", ""));
                return XTypedServices.ParseValue<string>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Id", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// URI and Type are both read as xs:anyURI, so their text must parse as a Uri when the
        /// getter runs.
        /// </summary>
        public Uri URI {
            get {
                XAttribute a = Attribute(XName.Get("URI", ""));
                return XTypedServices.ParseValue<Uri>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("URI", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        public Uri Type {
            get {
                XAttribute a = Attribute(XName.Get("Type", ""));
                return XTypedServices.ParseValue<Uri>(a, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("Type", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("ReferenceType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ReferenceType>(this);
        }
        
        /// <summary>
        /// Uses Add, so like the other dictionary builders it must run only once, from the static
        /// constructor.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), typeof(Transforms));
            localElementDictionary.Add(XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(DigestMethod));
            localElementDictionary.Add(XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(DigestValue));
        }
        
        /// <summary>
        /// Returns the shared sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
