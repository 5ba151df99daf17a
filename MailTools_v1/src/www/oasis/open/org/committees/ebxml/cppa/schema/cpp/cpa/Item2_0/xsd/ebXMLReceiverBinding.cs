/*
 * Wraps an ebXMLReceiverBinding element holding a fixed sequence of child elements
 * (ReliableMessaging, PersistDuration, ReceiverNonRepudiation, ReceiverDigitalEnvelope and a
 * repeatable NamespaceSupported) plus a version attribute. A static constructor runs once per type
 * and builds two things: a dictionary from each child's qualified name to its wrapper type, and a
 * sequence content model in schema order. Both are handed to the library through IXMetaData. The
 * single-child properties get and set children by name on the underlying element, while
 * NamespaceSupported is exposed as a lazily created list bound to this element.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    public class ebXMLReceiverBinding : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper for the NamespaceSupported children. It is created on the first get
        /// and reset when the property is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<NamespaceSupported> NamespaceSupportedField;
        
        /// <summary>
        /// Shared by all instances. It maps each child element's qualified name to the wrapper type
        /// the library uses for that child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence describing the order of the child elements.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator ebXMLReceiverBinding(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ebXMLReceiverBinding>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be assigned before BuildElementDictionary runs, because that method
        /// adds straight into the static field. The content model is built afterwards.
        /// </summary>
        static ebXMLReceiverBinding() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Entry order matters: it is the order of the five children in the sequence, from
            // ReliableMessaging to NamespaceSupported.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(
                    new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReceiverNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ReceiverDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public ebXMLReceiverBinding() {
        }
        
        public ReliableMessaging ReliableMessaging {
            get {
                // The child element, which may be null when missing, goes straight to the
                // ReliableMessaging conversion. Unlike PersistDuration there is no null check
                // here, so the result for a missing child rests on that conversion.
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((ReliableMessaging)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public PersistDuration PersistDuration {
            get {
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Returns null explicitly when no PersistDuration child exists, before converting.
                if ((e == null)) {
                    return null;
                }
                return ((PersistDuration)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        /// Like ReliableMessaging, this getter converts the looked-up child without its own null
        /// check.
        /// </summary>
        public ReceiverNonRepudiation ReceiverNonRepudiation {
            get {
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("ReceiverNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((ReceiverNonRepudiation)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ReceiverNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public ReceiverDigitalEnvelope ReceiverDigitalEnvelope {
            get {
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("ReceiverDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((ReceiverDigitalEnvelope)(e));
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("ReceiverDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public System.Collections.Generic.IList<NamespaceSupported> NamespaceSupported {
            get {
                // Builds the XTypedList on first use, bound to this element and the
                // NamespaceSupported name. Later gets return that same list object.
                if ((this.NamespaceSupportedField == null)) {
                    this.NamespaceSupportedField = new Xml.Schema.Linq.XTypedList<NamespaceSupported>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.NamespaceSupportedField;
            }
            set {
                // A null value only drops the cached list. The next get builds a fresh one over
                // whichever NamespaceSupported children the element holds at that point.
                if ((value == null)) {
                    this.NamespaceSupportedField = null;
                }
                else {
                    // With no cached list yet, Initialize builds one from the given items. With a
                    // list already cached, SetList fills that same object with the new items, so
                    // references callers already hold stay the list this element uses.
                    if ((this.NamespaceSupportedField == null)) {
                        this.NamespaceSupportedField = Xml.Schema.Linq.XTypedList<NamespaceSupported>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.NamespaceSupportedField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same namespace-qualified xs:string version attribute as in NamespaceSupported.
        /// </summary>
        public string version {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the static name-to-type dictionary so the library can find the wrapper type for
        /// each child.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ebXMLReceiverBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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
        /// Writes the wrapped element with its children and version attribute.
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
        /// Load and Parse return typed instances from a file path or an XML string.
        /// </summary>
        public static ebXMLReceiverBinding Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<ebXMLReceiverBinding>(xmlFile);
        }
        
        public static ebXMLReceiverBinding Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<ebXMLReceiverBinding>(xml);
        }
        
        /// <summary>
        /// Returns the copy as the base XTypedElement type.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ebXMLReceiverBinding>(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each child name must appear only once.
        /// Running this a second time would throw, and the static constructor calls it only once
        /// per type.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReliableMessaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ReliableMessaging));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PersistDuration", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(PersistDuration));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReceiverNonRepudiation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ReceiverNonRepudiation));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("ReceiverDigitalEnvelope", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ReceiverDigitalEnvelope));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("NamespaceSupported", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(NamespaceSupported));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor, unlike the Default model of
        /// the attribute-only elements.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
