/*
 * Typed LINQ to XML wrappers, built on the Xml.Schema.Linq library, for the CPA 2.0 root element
 * and for its Signature child element. Each property reads or writes a child element or attribute
 * of the wrapped XElement. Repeated children are exposed through XTypedList objects, which are
 * created on first use and then cached. Each class has a static constructor that builds, once, a
 * map from child name to wrapper type and a sequence content model, and the library reads both
 * through IXMetaData. Data enters through the explicit XElement conversion, Load or Parse, and
 * leaves through the Save overloads, which write the Untyped element.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml.Linq;
    using Xml.Schema.Linq;
    
    
    
    #pragma warning disable 1591

    /// <summary>
    /// Wrapper for the root agreement element. Its children are expected in this order: Status,
    /// Start, End, ConversationConstraints, PartyInfo, SimplePart, Packaging, Signature, Comment.
    /// </summary>
    public class CollaborationProtocolAgreement : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Every child name and both attribute names are built in this namespace through CpaName.
        /// An attribute named cpaid or version with no namespace is therefore a different XName and
        /// is not matched.
        /// </summary>
        private const string CpaNamespace = "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd";
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PartyInfo> partyInfoField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SimplePart> simplePartField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Packaging> packagingField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Comment> commentField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// A null element maps to a null wrapper, so the single-child getters return null when the
        /// child is absent. Otherwise the library builds the typed wrapper around the given
        /// element.
        /// </summary>
        public static explicit operator CollaborationProtocolAgreement(XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<CollaborationProtocolAgreement>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it. The content model is
        /// built after that, listing the same nine names in schema order.
        /// </summary>
        static CollaborationProtocolAgreement() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(CpaName("Status")),
                new NamedContentModelEntity(CpaName("Start")),
                new NamedContentModelEntity(CpaName("End")),
                new NamedContentModelEntity(CpaName("ConversationConstraints")),
                new NamedContentModelEntity(CpaName("PartyInfo")),
                new NamedContentModelEntity(CpaName("SimplePart")),
                new NamedContentModelEntity(CpaName("Packaging")),
                new NamedContentModelEntity(CpaName("Signature")),
                new NamedContentModelEntity(CpaName("Comment")));
        }
        
        public CollaborationProtocolAgreement() {
        }
        
        /// <summary>
        /// For example, CpaName("Status") gives the name Status in the CPA namespace, which is the
        /// key used in the dictionary, the content model and the accessors.
        /// </summary>
        private static XName CpaName(string localName) {
            return XName.Get(localName, CpaNamespace);
        }
        
        /// <summary>
        /// The getter finds the Status child by its qualified name and converts it through the
        /// explicit operator, so a missing child yields null.
        /// </summary>
        public Status Status {
            get {
                XElement x = this.Element(CpaName("Status"));
                return (Status)x;
            }
            set {
                this.SetElement(CpaName("Status"), value);
            }
        }
        
        public Start Start {
            get {
                XElement x = this.Element(CpaName("Start"));
                return (Start)x;
            }
            set {
                this.SetElement(CpaName("Start"), value);
            }
        }
        
        public End End {
            get {
                XElement x = this.Element(CpaName("End"));
                return (End)x;
            }
            set {
                this.SetElement(CpaName("End"), value);
            }
        }
        
        public ConversationConstraints ConversationConstraints {
            get {
                XElement x = this.Element(CpaName("ConversationConstraints"));
                return (ConversationConstraints)x;
            }
            set {
                this.SetElement(CpaName("ConversationConstraints"), value);
            }
        }
        
        /// <summary>
        /// The getter creates, on first use, an XTypedList bound to this element and to the
        /// PartyInfo name, then returns the cached list. A null set only drops the cached field, so
        /// the next get creates a fresh list. The first non-null set builds the list with
        /// Initialize. Later sets hand the values to SetList on the existing list.
        /// </summary>
        public IList<PartyInfo> PartyInfo {
            get {
                if (this.partyInfoField == null) {
                    this.partyInfoField = new XTypedList<PartyInfo>(this, LinqToXsdTypeManager.Instance, CpaName("PartyInfo"));
                }
                return this.partyInfoField;
            }
            set {
                if (value == null) {
                    this.partyInfoField = null;
                }
                else if (this.partyInfoField == null) {
                    this.partyInfoField = XTypedList<PartyInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, CpaName("PartyInfo"));
                }
                else {
                    XTypedServices.SetList<PartyInfo>(this.partyInfoField, value);
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern as PartyInfo, keyed on SimplePart.
        /// </summary>
        public IList<SimplePart> SimplePart {
            get {
                if (this.simplePartField == null) {
                    this.simplePartField = new XTypedList<SimplePart>(this, LinqToXsdTypeManager.Instance, CpaName("SimplePart"));
                }
                return this.simplePartField;
            }
            set {
                if (value == null) {
                    this.simplePartField = null;
                }
                else if (this.simplePartField == null) {
                    this.simplePartField = XTypedList<SimplePart>.Initialize(this, LinqToXsdTypeManager.Instance, value, CpaName("SimplePart"));
                }
                else {
                    XTypedServices.SetList<SimplePart>(this.simplePartField, value);
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern as PartyInfo, keyed on Packaging.
        /// </summary>
        public IList<Packaging> Packaging {
            get {
                if (this.packagingField == null) {
                    this.packagingField = new XTypedList<Packaging>(this, LinqToXsdTypeManager.Instance, CpaName("Packaging"));
                }
                return this.packagingField;
            }
            set {
                if (value == null) {
                    this.packagingField = null;
                }
                else if (this.packagingField == null) {
                    this.packagingField = XTypedList<Packaging>.Initialize(this, LinqToXsdTypeManager.Instance, value, CpaName("Packaging"));
                }
                else {
                    XTypedServices.SetList<Packaging>(this.packagingField, value);
                }
            }
        }
        
        /// <summary>
        /// Returns the CPA-namespace Signature wrapper defined below, not the XML-DSig type. The
        /// signatures themselves sit inside it.
        /// </summary>
        public Signature Signature {
            get {
                XElement x = this.Element(CpaName("Signature"));
                return (Signature)x;
            }
            set {
                this.SetElement(CpaName("Signature"), value);
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern as PartyInfo, keyed on Comment.
        /// </summary>
        public IList<Comment> Comment {
            get {
                if (this.commentField == null) {
                    this.commentField = new XTypedList<Comment>(this, LinqToXsdTypeManager.Instance, CpaName("Comment"));
                }
                return this.commentField;
            }
            set {
                if (value == null) {
                    this.commentField = null;
                }
                else if (this.commentField == null) {
                    this.commentField = XTypedList<Comment>.Initialize(this, LinqToXsdTypeManager.Instance, value, CpaName("Comment"));
                }
                else {
                    XTypedServices.SetList<Comment>(this.commentField, value);
                }
            }
        }
        
        /// <summary>
        /// Read and written as the built-in xs:string datatype, with the name qualified in the CPA
        /// namespace.
        /// </summary>
        public string cpaid {
            get {
                XAttribute x = this.Attribute(CpaName("cpaid"));
                return XTypedServices.ParseValue<string>(x, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(CpaName("cpaid"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Handled the same way as cpaid: an xs:string attribute named in the CPA namespace.
        /// </summary>
        public string version {
            get {
                XAttribute x = this.Attribute(CpaName("version"));
                return XTypedServices.ParseValue<string>(x, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(CpaName("version"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// The library uses this map to pick the wrapper type for each child element name it meets
        /// under this element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the root element this class stands for.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return CpaName("CollaborationProtocolAgreement");
            }
        }
        
        /// <summary>
        /// Marks the class as mapped from a schema element rather than from a named type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the underlying XElement held in Untyped, so output holds
        /// whatever the properties have set on it.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load reads from a file and Parse from a string. Both return the root wrapped as this
        /// class.
        /// </summary>
        public static CollaborationProtocolAgreement Load(string xmlFile) {
            return XTypedServices.Load<CollaborationProtocolAgreement>(xmlFile);
        }
        
        public static CollaborationProtocolAgreement Parse(string xml) {
            return XTypedServices.Parse<CollaborationProtocolAgreement>(xml);
        }
        
        /// <summary>
        /// Returns a copy wrapped as the same class.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<CollaborationProtocolAgreement>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each name may appear only once. Keep these
        /// nine entries in step with the content model when a child is added.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(CpaName("Status"), typeof(Status));
            localElementDictionary.Add(CpaName("Start"), typeof(Start));
            localElementDictionary.Add(CpaName("End"), typeof(End));
            localElementDictionary.Add(CpaName("ConversationConstraints"), typeof(ConversationConstraints));
            localElementDictionary.Add(CpaName("PartyInfo"), typeof(PartyInfo));
            localElementDictionary.Add(CpaName("SimplePart"), typeof(SimplePart));
            localElementDictionary.Add(CpaName("Packaging"), typeof(Packaging));
            localElementDictionary.Add(CpaName("Signature"), typeof(Signature));
            localElementDictionary.Add(CpaName("Comment"), typeof(Comment));
        }
        
        /// <summary>
        /// Returns the single shared model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wrapper for the CPA-namespace Signature element, whose content is a sequence of XML-DSig
    /// Signature elements.
    /// </summary>
    public class Signature : XTypedElement, IXMetaData {
        
        /// <summary>
        /// This element's own name lives in the CPA namespace.
        /// </summary>
        private const string CpaNamespace = "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd";
        
        /// <summary>
        /// Its child Signature elements live in the XML-DSig namespace. Using the wrong namespace
        /// for either name means elements are not matched.
        /// </summary>
        private const string XmlDsigNamespace = "http://www.w3.org/2000/09/xmldsig#";
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<www.w3.org.Item2000.Item09.xmldsig.Signature> signature1Field;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// Null maps to null, which is what CollaborationProtocolAgreement.Signature returns when
        /// the element is absent.
        /// </summary>
        public static explicit operator Signature(XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<Signature>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Builds the one-entry map before the content model, which names the single DSig Signature
        /// child.
        /// </summary>
        static Signature() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(
                new NamedContentModelEntity(XName.Get("Signature", XmlDsigNamespace)));
        }
        
        public Signature() {
        }
        
        /// <summary>
        /// The property cannot be named Signature, because C# forbids a member named like its
        /// enclosing type. It follows the same lazy-list and setter rules as the list properties of
        /// the agreement class, keyed on the DSig Signature name.
        /// </summary>
        public IList<www.w3.org.Item2000.Item09.xmldsig.Signature> Signature1 {
            get {
                if (this.signature1Field == null) {
                    this.signature1Field = new XTypedList<www.w3.org.Item2000.Item09.xmldsig.Signature>(this, LinqToXsdTypeManager.Instance, XName.Get("Signature", XmlDsigNamespace));
                }
                return this.signature1Field;
            }
            set {
                if (value == null) {
                    this.signature1Field = null;
                }
                else if (this.signature1Field == null) {
                    this.signature1Field = XTypedList<www.w3.org.Item2000.Item09.xmldsig.Signature>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Signature", XmlDsigNamespace));
                }
                else {
                    XTypedServices.SetList<www.w3.org.Item2000.Item09.xmldsig.Signature>(this.signature1Field, value);
                }
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Returns the name in the CPA namespace, while the children are matched in the DSig
        /// namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Signature", CpaNamespace);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            // Marks the class as mapped from a schema element.
            get {
                return SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Writes the underlying XElement held in Untyped, as in the agreement class.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load and Parse return a wrapper whose root is this Signature element, not a full
        /// agreement.
        /// </summary>
        public static Signature Load(string xmlFile) {
            return XTypedServices.Load<Signature>(xmlFile);
        }
        
        public static Signature Parse(string xml) {
            return XTypedServices.Parse<Signature>(xml);
        }
        
        /// <summary>
        /// Returns a copy wrapped as this class.
        /// </summary>
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement<Signature>(this);
        }
        
        private static void BuildElementDictionary() {
            // Maps the DSig name to the DSig wrapper type, so children are typed from the other
            // namespace's classes.
            localElementDictionary.Add(XName.Get("Signature", XmlDsigNamespace), typeof(www.w3.org.Item2000.Item09.xmldsig.Signature));
        }
        
        /// <summary>
        /// Returns the shared one-entry sequence model.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
