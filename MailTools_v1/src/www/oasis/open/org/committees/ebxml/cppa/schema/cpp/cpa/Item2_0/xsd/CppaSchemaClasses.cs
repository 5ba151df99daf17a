/*
 * Typed wrappers over elements in the ebXML CPP/CPA 2.0 schema namespace, letting callers read and
 * edit the XML through properties instead of raw XElement calls. PartyInfo exposes nine repeating
 * child elements as typed lists and three namespace-qualified attributes as strings. PartyId wraps
 * a text-only element with a string value and a URI-typed attribute. PartyInfo's static
 * constructor fills one shared name-to-type dictionary and a sequence content model, which the
 * library reads back through the IXMetaData members. Conversion from XElement, Load, Parse and
 * Clone all go through XTypedServices with LinqToXsdTypeManager.Instance, and the three Save
 * overloads write out the Untyped element.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    /// <summary>
    /// Typed view of a PartyInfo element; each list field stays null until its property is first
    /// read or set to a non-null value, so an instance that is never touched allocates no lists.
    /// </summary>
    public class PartyInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PartyId> PartyIdField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PartyRef> PartyRefField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CollaborationRole> CollaborationRoleField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Certificate> CertificateField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<SecurityDetails> SecurityDetailsField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<DeliveryChannel> DeliveryChannelField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Transport> TransportField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<DocExchange> DocExchangeField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<OverrideMshActionBinding> OverrideMshActionBindingField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// A null XElement returns null without calling the converter, so casting the result of an
        /// element lookup that found nothing simply yields null; otherwise the type manager wraps
        /// the element as a PartyInfo.
        /// </summary>
        public static explicit operator PartyInfo(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PartyInfo>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be assigned before BuildElementDictionary runs, because that method
        /// only calls Add on it; reversing these two lines would throw a NullReferenceException on
        /// first use of the type.
        /// </summary>
        static PartyInfo() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // Lists the nine child names in one sequence; this order is the order the children are
            // expected in, and it matches the order the properties and dictionary entries use.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PartyRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CollaborationRole", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Certificate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SecurityDetails", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DeliveryChannel", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Transport", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("DocExchange", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("OverrideMshActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        /// <summary>
        /// Creates an empty PartyInfo with no children or attributes; the lists appear lazily on
        /// first access.
        /// </summary>
        public PartyInfo() {
        }
        
        /// <summary>
        /// Getter builds the list on first read, tied to this element and the PartyId name, then
        /// returns the same list object on every later read; with no PartyId children it is an
        /// empty list, never null.
        /// </summary>
        public System.Collections.Generic.IList<PartyId> PartyId {
            get {
                if ((this.PartyIdField == null)) {
                    this.PartyIdField = new Xml.Schema.Linq.XTypedList<PartyId>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.PartyIdField;
            }
            // Three cases: null drops the cached list, a first non-null value builds the list from
            // it, and a later non-null value replaces the contents of the existing list.
            set {
                if ((value == null)) {
                    // Only the cache is cleared here, so the next get builds a fresh list over
                    // whatever PartyId children the element still has.
                    this.PartyIdField = null;
                }
                else {
                    if ((this.PartyIdField == null)) {
                        // No list exists yet, so Initialize creates one bound to this element and
                        // fills it from the given values.
                        this.PartyIdField = Xml.Schema.Linq.XTypedList<PartyId>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // Reuses the existing list object, so references to it held by callers
                        // stay attached to this element.
                        Xml.Schema.Linq.XTypedServices.SetList(this.PartyIdField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list and three-case setter pattern as PartyId, bound to PartyRef children.
        /// </summary>
        public System.Collections.Generic.IList<PartyRef> PartyRef {
            get {
                if ((this.PartyRefField == null)) {
                    this.PartyRefField = new Xml.Schema.Linq.XTypedList<PartyRef>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("PartyRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.PartyRefField;
            }
            set {
                if ((value == null)) {
                    this.PartyRefField = null;
                }
                else {
                    if ((this.PartyRefField == null)) {
                        this.PartyRefField = Xml.Schema.Linq.XTypedList<PartyRef>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("PartyRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.PartyRefField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern, bound to CollaborationRole children; reads never return null.
        /// </summary>
        public System.Collections.Generic.IList<CollaborationRole> CollaborationRole {
            get {
                if ((this.CollaborationRoleField == null)) {
                    this.CollaborationRoleField = new Xml.Schema.Linq.XTypedList<CollaborationRole>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("CollaborationRole", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CollaborationRoleField;
            }
            set {
                if ((value == null)) {
                    this.CollaborationRoleField = null;
                }
                else {
                    if ((this.CollaborationRoleField == null)) {
                        this.CollaborationRoleField = Xml.Schema.Linq.XTypedList<CollaborationRole>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("CollaborationRole", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.CollaborationRoleField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern, bound to Certificate children.
        /// </summary>
        public System.Collections.Generic.IList<Certificate> Certificate {
            get {
                if ((this.CertificateField == null)) {
                    this.CertificateField = new Xml.Schema.Linq.XTypedList<Certificate>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Certificate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CertificateField;
            }
            set {
                if ((value == null)) {
                    this.CertificateField = null;
                }
                else {
                    if ((this.CertificateField == null)) {
                        this.CertificateField = Xml.Schema.Linq.XTypedList<Certificate>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Certificate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.CertificateField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern, bound to SecurityDetails children.
        /// </summary>
        public System.Collections.Generic.IList<SecurityDetails> SecurityDetails {
            get {
                if ((this.SecurityDetailsField == null)) {
                    this.SecurityDetailsField = new Xml.Schema.Linq.XTypedList<SecurityDetails>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("SecurityDetails", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.SecurityDetailsField;
            }
            set {
                if ((value == null)) {
                    this.SecurityDetailsField = null;
                }
                else {
                    if ((this.SecurityDetailsField == null)) {
                        this.SecurityDetailsField = Xml.Schema.Linq.XTypedList<SecurityDetails>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("SecurityDetails", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.SecurityDetailsField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern, bound to DeliveryChannel children.
        /// </summary>
        public System.Collections.Generic.IList<DeliveryChannel> DeliveryChannel {
            get {
                if ((this.DeliveryChannelField == null)) {
                    this.DeliveryChannelField = new Xml.Schema.Linq.XTypedList<DeliveryChannel>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DeliveryChannel", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.DeliveryChannelField;
            }
            set {
                if ((value == null)) {
                    this.DeliveryChannelField = null;
                }
                else {
                    if ((this.DeliveryChannelField == null)) {
                        this.DeliveryChannelField = Xml.Schema.Linq.XTypedList<DeliveryChannel>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DeliveryChannel", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.DeliveryChannelField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern, bound to Transport children.
        /// </summary>
        public System.Collections.Generic.IList<Transport> Transport {
            get {
                if ((this.TransportField == null)) {
                    this.TransportField = new Xml.Schema.Linq.XTypedList<Transport>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Transport", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.TransportField;
            }
            set {
                if ((value == null)) {
                    this.TransportField = null;
                }
                else {
                    if ((this.TransportField == null)) {
                        this.TransportField = Xml.Schema.Linq.XTypedList<Transport>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Transport", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.TransportField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern, bound to DocExchange children.
        /// </summary>
        public System.Collections.Generic.IList<DocExchange> DocExchange {
            get {
                if ((this.DocExchangeField == null)) {
                    this.DocExchangeField = new Xml.Schema.Linq.XTypedList<DocExchange>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("DocExchange", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.DocExchangeField;
            }
            set {
                if ((value == null)) {
                    this.DocExchangeField = null;
                }
                else {
                    if ((this.DocExchangeField == null)) {
                        this.DocExchangeField = Xml.Schema.Linq.XTypedList<DocExchange>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("DocExchange", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.DocExchangeField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy-list pattern, bound to OverrideMshActionBinding children, the last name in the
        /// content model sequence.
        /// </summary>
        public System.Collections.Generic.IList<OverrideMshActionBinding> OverrideMshActionBinding {
            get {
                if ((this.OverrideMshActionBindingField == null)) {
                    this.OverrideMshActionBindingField = new Xml.Schema.Linq.XTypedList<OverrideMshActionBinding>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("OverrideMshActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.OverrideMshActionBindingField;
            }
            set {
                if ((value == null)) {
                    this.OverrideMshActionBindingField = null;
                }
                else {
                    if ((this.OverrideMshActionBindingField == null)) {
                        this.OverrideMshActionBindingField = Xml.Schema.Linq.XTypedList<OverrideMshActionBinding>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("OverrideMshActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.OverrideMshActionBindingField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The attribute name carries the schema namespace, so only a namespace-qualified partyName
        /// attribute is read or written; an unqualified partyName is a different XName and is not
        /// seen here.
        /// </summary>
        public string partyName {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("partyName", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The value is parsed against the built-in xs:string datatype.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("partyName", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Stored and returned as a plain string, but parsed and written with the xs:IDREF datatype
        /// rather than xs:string, unlike partyName.
        /// </summary>
        public string defaultMshChannelId {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("defaultMshChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("defaultMshChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        /// Same IDREF-typed, namespace-qualified string attribute handling as defaultMshChannelId.
        /// </summary>
        public string defaultMshPackageId {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("defaultMshPackageId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("defaultMshPackageId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary itself, so any change made through this member is
        /// seen by every PartyInfo instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Qualified name of the element this type stands for, in the same namespace as its
        /// children and attributes.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("PartyInfo", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from an element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Both this member and every conversion in the class use the same
        /// LinqToXsdTypeManager.Instance, so lookups and wrapping agree.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload passes the underlying Untyped element to XTypedServices, so the
        /// output is the current XML tree including edits made through the typed lists.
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
        /// Reads the file and returns it as a PartyInfo through XTypedServices.
        /// </summary>
        public static PartyInfo Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<PartyInfo>(xmlFile);
        }
        
        /// <summary>
        /// Same as Load but takes the XML text directly instead of a file path.
        /// </summary>
        public static PartyInfo Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<PartyInfo>(xml);
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement and returns the base type, so callers cast back to
        /// PartyInfo.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Dictionary.Add throws ArgumentException on a duplicate key, so this must run only once
        /// on the static dictionary, which the static constructor guarantees; each Add pairs a
        /// child name with the type its list property uses.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(PartyId));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PartyRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(PartyRef));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CollaborationRole", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CollaborationRole));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Certificate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Certificate));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SecurityDetails", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SecurityDetails));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DeliveryChannel", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(DeliveryChannel));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Transport", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Transport));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("DocExchange", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(DocExchange));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("OverrideMshActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(OverrideMshActionBinding));
        }
        
        /// <summary>
        /// Returns the static sequence model built in the static constructor.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Typed view of a PartyId element, which carries text content and a type attribute but no
    /// modelled child elements.
    /// </summary>
    public class PartyId : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Null in gives null out, as with PartyInfo; otherwise the type manager wraps the element
        /// as a PartyId.
        /// </summary>
        public static explicit operator PartyId(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PartyId>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Creates an empty PartyId with no text and no attribute.
        /// </summary>
        public PartyId() {
        }
        
        /// <summary>
        /// Reading parses the element's text with the built-in xs:string datatype, while writing
        /// validates against nonemptystring.TypeDefinition, so the setter applies that type's rules
        /// and the getter does not.
        /// </summary>
        public string TypedValue {
            get {
                System.Xml.Linq.XElement elem = this.Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(elem, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                // SetValueWithValidation receives the property name so it can report which
                // property failed validation.
                this.SetValueWithValidation(value, "TypedValue", nonemptystring.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Parsed and written with the xs:anyURI datatype and exposed as System.Uri; like the
        /// PartyInfo attributes, the name is namespace-qualified.
        /// </summary>
        public System.Uri type {
            get {
                System.Xml.Linq.XAttribute attr = this.Attribute(System.Xml.Linq.XName.Get("type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// Element name PartyId in the same namespace used for PartyInfo's PartyId children and its
        /// dictionary entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("PartyId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from an element declaration, as PartyInfo does.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Same shared type manager used by the conversion operator and by PartyInfo.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save overloads write the Untyped element, matching the PartyInfo pattern.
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
        /// Loads a file whose root is expected to be a PartyId element.
        /// </summary>
        public static PartyId Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<PartyId>(xmlFile);
        }
        
        /// <summary>
        /// Parses XML text into a PartyId through XTypedServices.
        /// </summary>
        public static PartyId Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<PartyId>(xml);
        }
        
        /// <summary>
        /// Delegates to CloneXTypedElement; callers cast the result back to PartyId.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// PartyId declares no child content, so it returns the library's default content model
        /// instead of a sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
