/*
 * Wraps three elements of the ebXML CPP/CPA 2.0 namespace as typed LINQ to XSD objects, each
 * backed by an underlying XElement that scalar properties read from and write to on every access
 * rather than caching. MessagingCharacteristics carries only NMTOKEN attributes, three of which
 * fall back to a stored default when absent. ServiceBinding and CanSend carry child elements:
 * single children go through Element and SetElement, and repeated CanSend and CanReceive children
 * go through lazily created XTypedList wrappers. Those two classes each fill a static name-to-type
 * dictionary in their static constructor and hand it, with a sequence content model and the shared
 * LinqToXsdTypeManager.Instance, to the library through IXMetaData, while loading, parsing, saving
 * and cloning delegate to XTypedServices.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    using System.Linq;
    using System.Collections.Generic;
    using System.Xml.Linq;
    
    
    /// <summary>
    ///The class representing the MessagingCharacteristics element.
    ///</summary>
    public class MessagingCharacteristics : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Fallback the ackRequested getter passes when the attribute is missing; nothing here
        /// writes this value into the XML, so an element without the attribute reads as perMessage
        /// while its markup stays unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string ackRequestedDefaultValue = "perMessage";
        
        /// <summary>
        /// Separate fallback for ackSignatureRequested, so its default can differ from ackRequested
        /// without touching the other getter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string ackSignatureRequestedDefaultValue = "perMessage";
        
        /// <summary>
        /// Fallback for duplicateElimination, used the same way: read-side only, never stored in
        /// the element.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string duplicateEliminationDefaultValue = "perMessage";
        
        /// <summary>
        ///Explicit conversion operator to convert XML into XTypedElement.
        ///</summary>
        public static explicit operator MessagingCharacteristics(XElement xe) {
            // A null XElement short-circuits to null, so a getter that casts a child which was not
            // found gets null back instead of passing null to the type manager.
            if ((xe == null)) {
                return null;
            }
            // Otherwise the element is bound through the same singleton type manager that
            // IXMetaData.TypeManager returns, so conversions and metadata resolve types through
            // one manager.
            return XTypedServices.ToXTypedElement<MessagingCharacteristics>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Default constructor for the class.
        ///</summary>
        public MessagingCharacteristics() {
        }

        /// <summary>
        ///Gets or sets the XSD attribute syncReplyMode
        ///</summary>
        public string syncReplyMode {
            get {
                // Reads the attribute fresh from the element on each get, by local name plus the
                // schema namespace; an attribute with the right local name but no namespace does
                // not match.
                XAttribute tempAttribute = Attribute(XName.Get("syncReplyMode", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // No default is passed here, unlike ackRequested, so a missing syncReplyMode does
                // not fall back to perMessage.
                return XTypedServices.ParseValue<System.String>(tempAttribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set {
                // Writes straight through to the attribute under the schema namespace, using the
                // NMTOKEN datatype for the value.
                SetAttribute(XName.Get("syncReplyMode", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the XSD attribute ackRequested
        ///</summary>
        public string ackRequested {
            get {
                XAttribute tempAttribute = Attribute(XName.Get("ackRequested", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Passing ackRequestedDefaultValue makes an absent attribute read as perMessage,
                // while a present one, such as ackRequested="never", is returned as written.
                return XTypedServices.ParseValue<System.String>(tempAttribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, MessagingCharacteristics.ackRequestedDefaultValue);
            }
            set {
                // Once set, the attribute exists in the XML, so later gets return the written
                // value rather than the default.
                SetAttribute(XName.Get("ackRequested", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the XSD attribute ackSignatureRequested
        ///</summary>
        public string ackSignatureRequested {
            get {
                XAttribute tempAttribute = Attribute(XName.Get("ackSignatureRequested", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Same fallback rule as ackRequested, but with its own default field.
                return XTypedServices.ParseValue<System.String>(tempAttribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, MessagingCharacteristics.ackSignatureRequestedDefaultValue);
            }
            set {
                SetAttribute(XName.Get("ackSignatureRequested", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the XSD attribute duplicateElimination
        ///</summary>
        public string duplicateElimination {
            get {
                XAttribute tempAttribute = Attribute(XName.Get("duplicateElimination", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // A missing duplicateElimination reads as perMessage through its default field.
                return XTypedServices.ParseValue<System.String>(tempAttribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, MessagingCharacteristics.duplicateEliminationDefaultValue);
            }
            set {
                SetAttribute(XName.Get("duplicateElimination", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the XSD attribute actor
        ///</summary>
        public string actor {
            get {
                XAttribute tempAttribute = Attribute(XName.Get("actor", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Like syncReplyMode, actor has no default, so a missing attribute is not replaced
                // by perMessage.
                return XTypedServices.ParseValue<System.String>(tempAttribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set {
                SetAttribute(XName.Get("actor", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        ///IXMetaData.SchemaName implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            // Qualified name the library matches this class to: local name
            // MessagingCharacteristics in the CPP/CPA 2.0 namespace that every name in this file
            // uses.
            get {
                return XName.Get("MessagingCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        ///IXMetaData.TypeOrigin implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            // Marks the class as the wrapper of a global element rather than of a named type.
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        ///IXMetaData.TypeManager implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            // Same singleton as the explicit conversion, keeping both paths on one type manager.
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves XML to a File
        ///</summary>
        public void Save(string xmlFile) {
            // Saves Untyped, the underlying XElement, so the output holds the attributes the
            // element currently carries, not the read-side defaults.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML to a textwriter
        ///</summary>
        public void Save(System.IO.TextWriter tw) {
            // Same as the file overload but writes to a caller-owned TextWriter.
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML to a xmlwriter
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Writes into an XmlWriter the caller supplies, whose settings then govern the output.
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads XML into a XTypedElement from a File
        ///</summary>
        public static MessagingCharacteristics Load(string xmlFile) {
            // Reads the file and binds its root element to a new MessagingCharacteristics wrapper.
            return XTypedServices.Load<MessagingCharacteristics>(xmlFile);
        }
        
        /// <summary>
        ///Parses a XML string into a XTypedElement
        ///</summary>
        public static MessagingCharacteristics Parse(string xml) {
            // Takes XML markup, not a path; Load is the file-based counterpart.
            return XTypedServices.Parse<MessagingCharacteristics>(xml);
        }
        
        /// <summary>
        ///Makes a deep copy of XTypedElement.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Deep copy through XTypedServices; the override returns the base type, so callers
            // cast back to MessagingCharacteristics.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Default content model because this element declares only attributes and no child
        /// elements, so there is no sequence to describe.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///The class representing the ServiceBinding element.
    ///</summary>
    public class ServiceBinding : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for CanSend children; null means the wrapper has not been built yet,
        /// not that the XML has no CanSend children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CanSend> CanSendField;
        
        /// <summary>
        /// Cached wrapper for the CanReceive children of ServiceBinding, built on first get just
        /// like the CanSend field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CanReceive> CanReceiveField;
        
        /// <summary>
        /// Maps each child element name to the CLR type that wraps it; static, so all
        /// ServiceBinding instances share one table, filled once by the static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Declares the children as the sequence Service, CanSend, CanReceive and is returned by
        /// GetContentModel; a new child needs an entry both here and in BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        
        /// <summary>
        ///Explicit conversion operator to convert XML into XTypedElement.
        ///</summary>
        public static explicit operator ServiceBinding(XElement xe) {
            // Null input returns null without calling the type manager, matching the other
            // conversions in this file.
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<ServiceBinding>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Local element dictionary initialization
        ///</summary>
        static ServiceBinding() {
            // Static field initializers run before this body, so localElementDictionary already
            // exists when BuildElementDictionary adds to it, and the static constructor runs the
            // Add calls once per type, where a repeated Add of the same name would throw.
            BuildElementDictionary();
        }
        
        /// <summary>
        ///Default constructor for the class.
        ///</summary>
        public ServiceBinding() {
        }
        
        /// <summary>
        ///Gets or sets the XSD element Service
        ///</summary>
        public Service Service {
            get {
                // Finds the Service child by its qualified name and converts it with the explicit
                // conversion of Service.
                XElement tempElement = Element(XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((Service)(tempElement));
            }
            set {
                // Hands the typed value to SetElement under the Service name, which the content
                // model places first in the sequence.
                SetElement(XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Gets or sets the XSD element CanSend
        ///</summary>
        public System.Collections.Generic.IList<CanSend> CanSend {
            get {
                // The wrapper is built once and kept, so repeated gets return the same list
                // object, bound to this element and the CanSend name.
                if ((this.CanSendField == null)) {
                    this.CanSendField = new Xml.Schema.Linq.XTypedList<CanSend>(this, LinqToXsdTypeManager.Instance, XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CanSendField;
            }
            set {
                // Null only discards the cached wrapper; the next get builds a fresh list bound to
                // the same element and name.
                if ((value == null)) {
                    this.CanSendField = null;
                }
                else {
                    if ((this.CanSendField == null)) {
                        // With no cached wrapper, Initialize builds one bound to this element and
                        // fills it from value.
                        this.CanSendField = Xml.Schema.Linq.XTypedList<CanSend>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // With a wrapper already cached, SetList replaces its contents with value
                        // and keeps the same list object that earlier callers may still hold.
                        XTypedServices.SetList(this.CanSendField, value);
                    }
                }
            }
        }

        /// <summary>
        ///Gets or sets the XSD element CanReceive
        ///</summary>
        public System.Collections.Generic.IList<CanReceive> CanReceive {
            get {
                // Same lazy pattern as CanSend, with its own field so the two lists never share a
                // wrapper.
                if ((this.CanReceiveField == null)) {
                    this.CanReceiveField = new Xml.Schema.Linq.XTypedList<CanReceive>(this, LinqToXsdTypeManager.Instance, XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CanReceiveField;
            }
            set {
                if ((value == null)) {
                    // Null drops only the cached CanReceive wrapper, as in the CanSend setter.
                    this.CanReceiveField = null;
                }
                else {
                    if ((this.CanReceiveField == null)) {
                        this.CanReceiveField = Xml.Schema.Linq.XTypedList<CanReceive>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // An existing wrapper is refilled in place rather than replaced.
                        XTypedServices.SetList(this.CanReceiveField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///IXMetaData.LocalElementsDictionary implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Exposes the shared static table, so the library can resolve a child name such as
                // CanSend to the CanSend type.
                return localElementDictionary;
            }
        }
        
        /// <summary>
        ///IXMetaData.SchemaName implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // ServiceBinding in the same CPP/CPA 2.0 namespace as its children.
                return XName.Get("ServiceBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        ///IXMetaData.TypeOrigin implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        ///IXMetaData.TypeManager implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves XML to a File
        ///</summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML to a textwriter
        ///</summary>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML to a xmlwriter
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads XML into a XTypedElement from a File
        ///</summary>
        public static ServiceBinding Load(string xmlFile) {
            // Reads the file and binds its root to a new ServiceBinding wrapper.
            return XTypedServices.Load<ServiceBinding>(xmlFile);
        }
        
        /// <summary>
        ///Parses a XML string into a XTypedElement
        ///</summary>
        public static ServiceBinding Parse(string xml) {
            return XTypedServices.Parse<ServiceBinding>(xml);
        }
        
        /// <summary>
        ///Makes a deep copy of XTypedElement.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }

        private static void BuildElementDictionary() {
            // Each name added here also appears in contentModel; for example Service maps to
            // typeof(Service), so a Service child is wrapped by that class.
            localElementDictionary.Add(XName.Get("Service", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Service));
            localElementDictionary.Add(XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CanSend));
            localElementDictionary.Add(XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CanReceive));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the static sequence model, the same instance for every ServiceBinding.
            return contentModel;
        }
    }
    
    /// <summary>
    ///The class representing the CanSend element.
    ///</summary>
    public class CanSend : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached wrapper for the CanReceive children nested inside CanSend, separate from the
        /// CanReceive list that ServiceBinding keeps for its own children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CanReceive> CanReceiveField;
        
        /// <summary>
        /// Static table shared by all CanSend instances, filled once by the static constructor
        /// below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Declares the children in order: ThisPartyActionBinding, OtherPartyActionBinding, then
        /// CanReceive.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new Xml.Schema.Linq.NamedContentModelEntity(XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        
        /// <summary>
        ///Explicit conversion operator to convert XML into XTypedElement.
        ///</summary>
        public static explicit operator CanSend(XElement xe) {
            // Null maps to null, as in the other conversions in this file.
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<CanSend>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Local element dictionary initialization
        ///</summary>
        static CanSend() {
            // Same ordering guarantee as ServiceBinding: the dictionary field is created before
            // BuildElementDictionary fills it.
            BuildElementDictionary();
        }
        
        /// <summary>
        ///Default constructor for the class.
        ///</summary>
        public CanSend() {
        }
        
        /// <summary>
        ///Gets or sets the XSD element ThisPartyActionBinding
        ///</summary>
        public ActionBindingtype ThisPartyActionBinding {
            get {
                // Looks up ThisPartyActionBinding by qualified name in the schema namespace.
                XElement tempElement = Element(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Wraps the child with ActionBindingtype, so the wrapper class is named after a
                // type while the element name is ThisPartyActionBinding.
                return ((ActionBindingtype)(tempElement));
            }
            set {
                SetElement(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        /// <summary>
        ///Gets or sets the XSD element OtherPartyActionBinding
        ///</summary>
        public string OtherPartyActionBinding {
            get {
                XElement tempElement = Element(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // A simple-typed child read as an IDREF string, so its text content comes back;
                // for example <OtherPartyActionBinding>ab1</OtherPartyActionBinding> gives "ab1".
                return XTypedServices.ParseValue<System.String>(tempElement, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set {
                // Writes the string as the element's text using the IDREF datatype.
                SetElement(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        ///Gets or sets the XSD element CanReceive
        ///</summary>
        public System.Collections.Generic.IList<CanReceive> CanReceive {
            get {
                // Built lazily and then kept, so repeated gets return the same wrapper over the
                // CanReceive children of this CanSend.
                if ((this.CanReceiveField == null)) {
                    this.CanReceiveField = new Xml.Schema.Linq.XTypedList<CanReceive>(this, LinqToXsdTypeManager.Instance, XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CanReceiveField;
            }
            set {
                if ((value == null)) {
                    // Null only clears the cached wrapper; a later get builds a fresh one over the
                    // same element.
                    this.CanReceiveField = null;
                }
                else {
                    if ((this.CanReceiveField == null)) {
                        this.CanReceiveField = Xml.Schema.Linq.XTypedList<CanReceive>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // An existing wrapper is refilled in place, keeping its identity for
                        // callers that hold it.
                        XTypedServices.SetList(this.CanReceiveField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///IXMetaData.LocalElementsDictionary implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                // Shares the static table with the library for resolving child names to wrapper
                // types.
                return localElementDictionary;
            }
        }
        
        /// <summary>
        ///IXMetaData.SchemaName implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // CanSend in the CPP/CPA 2.0 namespace; the same local name is used for the list
                // items ServiceBinding exposes.
                return XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        ///IXMetaData.TypeOrigin implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        ///IXMetaData.TypeManager implementation
        ///</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves XML to a File
        ///</summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML to a textwriter
        ///</summary>
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves XML to a xmlwriter
        ///</summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads XML into a XTypedElement from a File
        ///</summary>
        public static CanSend Load(string xmlFile) {
            return XTypedServices.Load<CanSend>(xmlFile);
        }
        
        /// <summary>
        ///Parses a XML string into a XTypedElement
        ///</summary>
        public static CanSend Parse(string xml) {
            return XTypedServices.Parse<CanSend>(xml);
        }
        
        /// <summary>
        ///Makes a deep copy of XTypedElement.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // ThisPartyActionBinding maps to ActionBindingtype, matching the cast in its getter.
            localElementDictionary.Add(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ActionBindingtype));
            // OtherPartyActionBinding maps to System.String because it holds simple IDREF text
            // rather than a wrapped element.
            localElementDictionary.Add(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(System.String));
            localElementDictionary.Add(XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CanReceive));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the static sequence model shared by every CanSend.
            return contentModel;
        }
    }
}
