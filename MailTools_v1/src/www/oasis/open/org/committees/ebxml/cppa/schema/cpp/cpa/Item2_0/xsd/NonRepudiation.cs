/*
 * Wraps four elements of the ebXML CPP/CPA 2.0 namespace as typed objects over LINQ to XML, so
 * callers can read and write them through properties instead of raw XElement queries.
 * SenderNonRepudiation and ReceiverNonRepudiation hold child elements in a fixed sequence: a
 * protocol, a hash function, one or more SignatureAlgorithm entries and an optional reference.
 * EncryptionAlgorithm and SignatureAlgorithm carry only a text value and attributes. Each class
 * keeps its data in the underlying element reached through Untyped, and reports its schema name,
 * content model and child-type map to the Xml.Schema.Linq runtime through IXMetaData. Both
 * container classes build that map once, in their static constructors, and every instance shares
 * it.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Schema;
using System.IO;
using Xml.Schema.Linq;

namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    /// <summary>
    /// There are no child elements in the schema corresponding to the following elements:
    /// <SenderNonRepudiation>sendernonrepudiationtype</SenderNonRepudiation>
    /// </summary>
    public class SenderNonRepudiation : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view over the SignatureAlgorithm children of this element. It stays null
        /// until the property getter first runs, and it returns to null when the setter receives
        /// null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SignatureAlgorithm> SignatureAlgorithmField;
        
        /// <summary>
        /// Maps each child element name to the wrapper type used for it. It is static, so every
        /// SenderNonRepudiation instance shares one dictionary. It is filled by
        /// BuildElementDictionary and read by the runtime through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the expected order of the four children. It is built once in the static
        /// constructor and returned unchanged by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// A null element yields null rather than a wrapper, so a cast of a missing child lookup is
        /// safe to assign. Any other element is turned into a SenderNonRepudiation through the
        /// shared type manager.
        /// </summary>
        public static explicit operator SenderNonRepudiation(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<SenderNonRepudiation>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// only calls Add on the existing field. Swapping these two lines would throw a
        /// NullReferenceException during type initialization.
        /// </summary>
        static SenderNonRepudiation() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence lists NonRepudiationProtocol, HashFunction, SignatureAlgorithm and
            // SigningCertificateRef in that order, which is the same order the schema remarks on
            // the properties below describe.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("SigningCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public SenderNonRepudiation() {
        }
        
        /// <remarks>
        /// minOccurs=1, maxOccurs=1
        /// </remarks>
        public protocoltype NonRepudiationProtocol {
            // Looks up the child by its fully qualified name, so a child with the same local name
            // in another namespace is not found. LINQ to XML Element returns the first match only.
            get {
                XElement value = this.Element(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((protocoltype)(value));
            }
            // Writes through SetElement with the same qualified name the getter reads, so the
            // getter and setter address one and the same child.
            set {
                this.SetElement(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <remarks>
        /// minOccurs=1, maxOccurs=1
        /// </remarks>
        public HashFunction HashFunction {
            get {
                XElement value = this.Element(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((HashFunction)(value));
            }
            set {
                this.SetElement(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <remarks>
        /// minOccurs=1, maxOccurs=unbounded
        /// </remarks>
        public IList<SignatureAlgorithm> SignatureAlgorithm {
            // The wrapper is created lazily and bound to this element and the SignatureAlgorithm
            // name. Later calls return the same instance, so changes made through the returned
            // IList act on this element's children.
            get {
                if ((this.SignatureAlgorithmField == null)) {
                    SignatureAlgorithmField = new XTypedList<SignatureAlgorithm>(this, LinqToXsdTypeManager.Instance, XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return SignatureAlgorithmField;
            }
            // There are three cases. A null value only clears the cached wrapper, so the next get
            // builds a new one. With no cached wrapper, a new one is initialized from the value.
            // Otherwise the existing wrapper is updated in place.
            set {
                if ((value == null)) {
                    this.SignatureAlgorithmField = null;
                }
                else if ((this.SignatureAlgorithmField == null)) {
                    // Initialize takes the caller's items together with this element and the child
                    // name, and the result becomes the cached wrapper.
                    this.SignatureAlgorithmField = XTypedList<SignatureAlgorithm>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                else {
                    // Reuses the already cached wrapper, so existing references to the list
                    // obtained from the getter stay tied to this element.
                    XTypedServices.SetList<SignatureAlgorithm>(this.SignatureAlgorithmField, value);
                }
            }
        }
        
        /// <remarks>
        /// minOccurs=0, maxOccurs=1
        /// </remarks>
        public CertificateReftype SigningCertificateRef {
            // The remarks give minOccurs=0, so this is the one child a valid SenderNonRepudiation
            // may lack. Code reading it must allow for an absent element.
            get {
                XElement value = this.Element(XName.Get("SigningCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((CertificateReftype)(value));
            }
            set {
                this.SetElement(XName.Get("SigningCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Hands out the static dictionary itself rather than a copy. A change made through this
        /// property is therefore seen by every SenderNonRepudiation instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// This qualified name identifies the element this class stands for. It must match the name
        /// used when the element is loaded or cast.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SenderNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks the class as standing for a schema element rather than a named type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// The same singleton type manager is used by the cast operator and the list wrapper, so
        /// all three resolve types the same way.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying XElement from Untyped, so anything held in the
        /// element, including content outside the typed properties, is written out.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// The new modifier hides the base class's static Load, so a call through this class
        /// returns the typed SenderNonRepudiation.
        /// </summary>
        public static new SenderNonRepudiation Load(string xmlFile) {
            return XTypedServices.Load<SenderNonRepudiation>(xmlFile);
        }
        
        /// <summary>
        /// Parse also hides a base member. It reads from an XML string rather than a file path.
        /// </summary>
        public static new SenderNonRepudiation Parse(string xml) {
            return XTypedServices.Parse<SenderNonRepudiation>(xml);
        }
        
        /// <summary>
        /// The copy comes back typed as XTypedElement, so callers cast it back to
        /// SenderNonRepudiation.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SenderNonRepudiation>(this);
        }
        
        /// <summary>
        /// This runs once, from the static constructor. Dictionary.Add throws on a duplicate key,
        /// so each child name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(HashFunction));
            localElementDictionary.Add(XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SignatureAlgorithm));
            localElementDictionary.Add(XName.Get("SigningCertificateRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CertificateReftype));
        }
        
        /// <summary>
        /// The same static instance is returned on every call, so the content model cannot differ
        /// between instances.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no child elements in the schema corresponding to the following elements:
    /// <ReceiverNonRepudiation>receivernonrepudiationtype</ReceiverNonRepudiation>
    /// </summary>
    public class ReceiverNonRepudiation : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Plays the same role as the sender's cached list: it is null until first read and reset
        /// to null by a null assignment.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SignatureAlgorithm> SignatureAlgorithmField;
        
        /// <summary>
        /// This map is shared by all ReceiverNonRepudiation instances. It is separate from the
        /// sender's map because its fourth entry maps a different child name and type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Built once in the static constructor. It differs from the sender's model only in its
        /// final entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// A null element maps to null. Any other element is converted through the shared type
        /// manager, as in the sender class.
        /// </summary>
        public static explicit operator ReceiverNonRepudiation(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<ReceiverNonRepudiation>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The same ordering rule applies here: the dictionary must exist before
        /// BuildElementDictionary adds to it.
        /// </summary>
        static ReceiverNonRepudiation() {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The fourth child in this sequence is SigningSecurityDetailsRef, where the sender
            // uses SigningCertificateRef. This is the only structural difference between the two
            // classes.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("SigningSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public ReceiverNonRepudiation() {
        }
        
        /// <remarks>
        /// minOccurs=1, maxOccurs=1
        /// </remarks>
        public protocoltype NonRepudiationProtocol {
            get {
                // Reads the first child with this qualified name and casts it to protocoltype.
                XElement value = this.Element(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((protocoltype)(value));
            }
            set {
                this.SetElement(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <remarks>
        /// minOccurs=1, maxOccurs=1
        /// </remarks>
        public HashFunction HashFunction {
            get {
                XElement value = this.Element(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((HashFunction)(value));
            }
            set {
                this.SetElement(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <remarks>
        /// minOccurs=1, maxOccurs=unbounded
        /// </remarks>
        public IList<SignatureAlgorithm> SignatureAlgorithm {
            // Builds the list wrapper on first access and reuses it afterwards. Edits made through
            // the returned IList change this element's SignatureAlgorithm children.
            get {
                if ((this.SignatureAlgorithmField == null)) {
                    SignatureAlgorithmField = new XTypedList<SignatureAlgorithm>(this, LinqToXsdTypeManager.Instance, XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return SignatureAlgorithmField;
            }
            // A null value drops the cached wrapper. With no wrapper yet, one is initialized from
            // the value. Otherwise the existing wrapper is updated, so earlier references to it
            // remain valid.
            set {
                if ((value == null)) {
                    this.SignatureAlgorithmField = null;
                }
                else if ((this.SignatureAlgorithmField == null)) {
                    this.SignatureAlgorithmField = XTypedList<SignatureAlgorithm>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                else {
                    XTypedServices.SetList<SignatureAlgorithm>(this.SignatureAlgorithmField, value);
                }
            }
        }
        
        /// <remarks>
        /// minOccurs=0, maxOccurs=1
        /// </remarks>
        public SecurityDetailsReftype SigningSecurityDetailsRef {
            // This is optional (minOccurs=0) and typed SecurityDetailsReftype. It is read and
            // written by the same qualified name, as the other single children are.
            get {
                XElement value = this.Element(XName.Get("SigningSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((SecurityDetailsReftype)(value));
            }
            set {
                this.SetElement(XName.Get("SigningSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Returns the shared static map rather than a per-instance copy.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // This name ties the class to the ReceiverNonRepudiation element of the 2.0
                // namespace.
                return XName.Get("ReceiverNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Serializes the underlying element from Untyped, the same way as the sender's Save
        /// overloads.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Hides the base Load so the result is typed as ReceiverNonRepudiation.
        /// </summary>
        public static new ReceiverNonRepudiation Load(string xmlFile) {
            return XTypedServices.Load<ReceiverNonRepudiation>(xmlFile);
        }
        
        public static new ReceiverNonRepudiation Parse(string xml) {
            return XTypedServices.Parse<ReceiverNonRepudiation>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<ReceiverNonRepudiation>(this);
        }
        
        /// <summary>
        /// Runs once from the static constructor, and a duplicate key would throw. Its last entry
        /// must agree with the content model's fourth child.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("NonRepudiationProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(XName.Get("HashFunction", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(HashFunction));
            localElementDictionary.Add(XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SignatureAlgorithm));
            localElementDictionary.Add(XName.Get("SigningSecurityDetailsRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SecurityDetailsReftype));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// There are no child elements in the schema corresponding to the following elements:
    /// <EncryptionAlgorithm>nonemptyURItype</EncryptionAlgorithm>
    /// </summary>
    /// <remarks>
    /// This is a simple type.
    /// </remarks>
    public class EncryptionAlgorithm : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Used wherever an XElement is cast to EncryptionAlgorithm. A null element gives null, and
        /// anything else is converted through the type manager.
        /// </summary>
        public static explicit operator EncryptionAlgorithm(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<EncryptionAlgorithm>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public EncryptionAlgorithm() {
        }
        
        /// <summary>
        /// The element has no children, so its text content is the whole value. It is read back as
        /// a plain xs:string.
        /// </summary>
        public string TypedValue {
            get {
                XElement value = this.Untyped;
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                // Writes are checked against nonemptystring.TypeDefinition, while reads parse as a
                // built-in string. A value is therefore validated when set but not when read.
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Returns null when the attribute is absent. When it is present, its text is parsed with
        /// the xs:integer datatype into a decimal; for example, minimumStrength="128" reads back as
        /// 128.
        /// </summary>
        public Nullable<decimal> minimumStrength {
            get {
                // The attribute is looked up with the CPP/CPA namespace. An unqualified
                // minimumStrength attribute does not match this XName.
                XAttribute value = this.Attribute(XName.Get("minimumStrength", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((value == null)) {
                    return ((Nullable<decimal>)(null));
                }
                return ((Nullable<decimal>)(XTypedServices.ParseValue<decimal>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype)));
            }
            set {
                // Writes the value with the xs:integer datatype, so the stored text is in integer
                // form.
                this.SetAttribute(XName.Get("minimumStrength", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        /// Read and written as a namespace-qualified string attribute, with the same lookup pattern
        /// as w3c and enumerationType below.
        /// </summary>
        public string oid {
            get {
                XAttribute value = this.Attribute(XName.Get("oid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("oid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Uses the same namespace-qualified string attribute pattern as oid.
        /// </summary>
        public string w3c {
            get {
                XAttribute value = this.Attribute(XName.Get("w3c", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("w3c", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Uses the same namespace-qualified string attribute pattern as oid and w3c.
        /// </summary>
        public string enumerationType {
            get {
                XAttribute value = this.Attribute(XName.Get("enumerationType", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("enumerationType", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Names the EncryptionAlgorithm element in the 2.0 namespace.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("EncryptionAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static new EncryptionAlgorithm Load(string xmlFile) {
            return XTypedServices.Load<EncryptionAlgorithm>(xmlFile);
        }
        
        public static new EncryptionAlgorithm Parse(string xml) {
            return XTypedServices.Parse<EncryptionAlgorithm>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<EncryptionAlgorithm>(this);
        }
        
        /// <summary>
        /// Returns the default model because this element has no child elements. For the same
        /// reason the class has no local element dictionary.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// There are no child elements in the schema corresponding to the following elements:
    /// <SignatureAlgorithm>nonemptyURItype</SignatureAlgorithm>
    /// </summary>
    /// <remarks>
    /// This is a simple type.
    /// </remarks>
    public class SignatureAlgorithm : XTypedElement, IXMetaData {
        
        /// <summary>
        /// The SignatureAlgorithm lists in both container classes hold this type. Casting a null
        /// element returns null, and any other element is wrapped through the type manager.
        /// </summary>
        public static explicit operator SignatureAlgorithm(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<SignatureAlgorithm>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public SignatureAlgorithm() {
        }
        
        /// <summary>
        /// The text content is the whole value. Reads parse it as xs:string, while writes are
        /// validated against nonemptystring.TypeDefinition.
        /// </summary>
        public string TypedValue {
            get {
                XElement value = this.Untyped;
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// The three attributes oid, w3c and enumerationType are matched by their
        /// namespace-qualified names and handled as plain strings, just as on EncryptionAlgorithm.
        /// </summary>
        public string oid {
            get {
                XAttribute value = this.Attribute(XName.Get("oid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("oid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string w3c {
            get {
                XAttribute value = this.Attribute(XName.Get("w3c", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("w3c", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public string enumerationType {
            get {
                XAttribute value = this.Attribute(XName.Get("enumerationType", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("enumerationType", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// This name must match the name the containers use for their SignatureAlgorithm children,
        /// or those elements would not map to this type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("SignatureAlgorithm", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes out the underlying element through Untyped, including its text and any
        /// attributes.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Hides the base Load so a file is read back as a typed SignatureAlgorithm.
        /// </summary>
        public static new SignatureAlgorithm Load(string xmlFile) {
            return XTypedServices.Load<SignatureAlgorithm>(xmlFile);
        }
        
        public static new SignatureAlgorithm Parse(string xml) {
            return XTypedServices.Parse<SignatureAlgorithm>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<SignatureAlgorithm>(this);
        }
        
        /// <summary>
        /// There are no child elements, so the default content model is returned, as for
        /// EncryptionAlgorithm.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
}
