/*
 * Wraps one BusinessTransactionCharacteristics element from the cpp-cpa-2_0 schema namespace as a
 * typed object. Its properties read and write attributes directly on the underlying XElement, so
 * nothing is cached and every get parses the current attribute text. Boolean, duration and integer
 * attributes come back as nullable values that are empty when the attribute is absent, while the
 * three Name-typed attributes come back as strings. The explicit conversion, Load and Parse
 * produce instances, and the Save overloads write the wrapped element out. The IXMetaData members
 * give the library the schema name, element origin, shared type manager and an empty content
 * model.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    public class BusinessTransactionCharacteristics : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// A null element converts to null instead of being wrapped. Any other element is wrapped
        /// using LinqToXsdTypeManager.Instance, the same manager TypeManager reports, so a cast and
        /// the metadata agree on type mapping.
        /// </summary>
        public static explicit operator BusinessTransactionCharacteristics(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<BusinessTransactionCharacteristics>(xe, LinqToXsdTypeManager.Instance);
        }
        
        public BusinessTransactionCharacteristics() {
        }
        
        /// <summary>
        /// Reads the attribute on every call. An absent attribute yields an empty Nullable
        /// (HasValue false), which keeps a missing flag distinct from an explicit false.
        /// </summary>
        public System.Nullable<bool> isNonRepudiationRequired {
            get {
                // The name carries the cpp-cpa-2_0 namespace, so only a namespace-qualified
                // isNonRepudiationRequired attribute matches. An unqualified attribute with the
                // same local name is not found and reads as absent.
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("isNonRepudiationRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<bool>();
                }
                // Parsed with the built-in xs:boolean datatype, so the XSD lexical forms apply:
                // true and 1 read as true, false and 0 read as false.
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // Writes through the same boolean datatype the getter parses with, keeping the
                // stored text in the form the getter reads.
                this.SetAttribute(System.Xml.Linq.XName.Get("isNonRepudiationRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Uses the same absent-versus-false pattern and boolean parsing as
        /// isNonRepudiationRequired, but against its own attribute name.
        /// </summary>
        public System.Nullable<bool> isNonRepudiationReceiptRequired {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("isNonRepudiationReceiptRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<bool>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isNonRepudiationReceiptRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Unlike the flag properties, this property and the next two are typed as xs:Name and
        /// exposed as plain strings rather than booleans, so callers compare the text themselves.
        /// </summary>
        public string isConfidential {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("isConfidential", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The attribute reference goes to ParseValue without the null check the nullable
                // properties use, so what a missing attribute returns here is left to ParseValue.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isConfidential", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
        }
        
        public string isAuthenticated {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("isAuthenticated", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isAuthenticated", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
        }
        
        public string isTamperProof {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("isTamperProof", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isTamperProof", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name).Datatype);
            }
        }
        
        /// <summary>
        /// Follows the same nullable boolean pattern as the other flag attributes: empty when
        /// absent, otherwise parsed as xs:boolean.
        /// </summary>
        public System.Nullable<bool> isAuthorizationRequired {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("isAuthorizationRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<bool>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isAuthorizationRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public System.Nullable<bool> isIntelligibleCheckRequired {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("isIntelligibleCheckRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<bool>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("isIntelligibleCheckRequired", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        
        /// <summary>
        /// Parsed with the xs:duration datatype into a TimeSpan. For example, an attribute value of
        /// PT2H reads as two hours, and an absent attribute reads as an empty Nullable.
        /// </summary>
        public System.Nullable<System.TimeSpan> timeToAcknowledgeReceipt {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("timeToAcknowledgeReceipt", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<System.TimeSpan>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.TimeSpan>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("timeToAcknowledgeReceipt", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
        }
        
        /// <summary>
        /// Uses the same duration handling as timeToAcknowledgeReceipt, for its own attribute.
        /// </summary>
        public System.Nullable<System.TimeSpan> timeToAcknowledgeAcceptance {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("timeToAcknowledgeAcceptance", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<System.TimeSpan>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.TimeSpan>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("timeToAcknowledgeAcceptance", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
        }
        
        public System.Nullable<System.TimeSpan> timeToPerform {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("timeToPerform", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<System.TimeSpan>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.TimeSpan>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("timeToPerform", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Duration).Datatype);
            }
        }
        
        /// <summary>
        /// The attribute is typed xs:integer, which is unbounded, and is read into a decimal that
        /// can hold values beyond int range. An attribute value of 3 reads as 3m, and an absent
        /// attribute reads as an empty Nullable.
        /// </summary>
        public System.Nullable<decimal> retryCount {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("retryCount", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((a == null)) {
                    return new System.Nullable<decimal>();
                }
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("retryCount", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        /// <summary>
        /// Reports the qualified element name this class is bound to, in the same namespace used
        /// for every attribute above.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("BusinessTransactionCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        /// <summary>
        /// Marks the type as coming from a schema element declaration.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        /// <summary>
        /// Returns the same singleton that the explicit conversion uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Each Save overload writes the wrapped Untyped element, so whatever the setters have
        /// changed on it is what gets written.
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
        /// Load and Parse are the static ways to get an instance from a file path or an XML string.
        /// The conversion operator covers an XElement already in memory.
        /// </summary>
        public static BusinessTransactionCharacteristics Load(string xmlFile) {
            return Xml.Schema.Linq.XTypedServices.Load<BusinessTransactionCharacteristics>(xmlFile);
        }
        
        public static BusinessTransactionCharacteristics Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<BusinessTransactionCharacteristics>(xml);
        }
        
        /// <summary>
        /// Produces a copy typed as BusinessTransactionCharacteristics and returns it as the base
        /// XTypedElement.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BusinessTransactionCharacteristics>(this);
        }
        
        /// <summary>
        /// Returns the library's default content model, since this element is described here only
        /// by attributes and declares no child element sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
