/*
 * Wraps a Constituent element of the CPP/CPA 2.0 schema as a typed LINQ to XSD object. Its
 * properties read and write child elements and attributes straight on the underlying XElement and
 * cache nothing. The static constructor fills the name-to-type dictionary and builds the content
 * model once, before any instance is used, and both reach the library through the IXMetaData
 * members. Instances come from the explicit XElement cast, Load or Parse, and are written back
 * through the Save overloads.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Xml.Schema;
    using System.Xml;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using Rel = www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;
    
    
    public class Constituent : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Value that excludedFromSignature falls back to; it is set once in the static constructor
        /// and shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static bool excludedFromSignatureDefaultValue;
        
        /// <summary>
        /// Maps each allowed child element name to its wrapper type; it is shared by all instances
        /// and filled only by BuildElementDictionary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();
        
        /// <summary>
        /// Expected child order, SignatureTransforms then EncryptionTransforms, which
        /// GetContentModel returns.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        /// A null element gives null instead of a wrapper, so a failed lookup can be cast without a
        /// check; otherwise the library's type manager builds the typed view over the given
        /// element.
        /// </summary>
        public static explicit operator Constituent(XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<Constituent>(xe, LinqToXsdTypeManager.Instance);
        }
        
        static Constituent() {
            // Parsed from the schema's lexical form, so the default is the boolean false.
            excludedFromSignatureDefaultValue = System.Xml.XmlConvert.ToBoolean("false");
            // The dictionary is filled here because a static constructor runs only once; a second
            // call to BuildElementDictionary would throw, since Dictionary.Add rejects duplicate
            // keys.
            BuildElementDictionary();
            // The sequence fixes the child order: SignatureTransforms must come before
            // EncryptionTransforms.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("SignatureTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")), 
                        new NamedContentModelEntity(XName.Get("EncryptionTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public Constituent() {
        }
        
        public Rel.SignatureTransforms SignatureTransforms {
            get {
                // Looks the child up by its name in the CPPA 2.0 namespace, then converts it
                // through the SignatureTransforms explicit cast.
                XElement item = base.Element(XName.Get("SignatureTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((Rel.SignatureTransforms)(item));
            }
            set {
                base.SetElement(XName.Get("SignatureTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public Rel.EncryptionTransforms EncryptionTransforms {
            get {
                // If the lookup yields null, the EncryptionTransforms cast returns null rather
                // than throwing.
                XElement item = base.Element(XName.Get("EncryptionTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((Rel.EncryptionTransforms)(item));
            }
            set {
                base.SetElement(XName.Get("EncryptionTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public string idref {
            get {
                // The attribute name is namespace-qualified, so an idref attribute with no
                // namespace is not found here; the value is parsed as the built-in xs:IDREF type
                // and returned as a string.
                XAttribute attr = base.Attribute(XName.Get("idref", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("idref", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }
        
        public bool excludedFromSignature {
            get {
                XAttribute attr = base.Attribute(XName.Get("excludedFromSignature", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Passes excludedFromSignatureDefaultValue, which is false, as the default to use
                // when the attribute is missing.
                return XTypedServices.ParseValue<bool>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype, excludedFromSignatureDefaultValue);
            }
            set {
                base.SetAttribute(XName.Get("excludedFromSignature", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Boolean).Datatype);
            }
        }
        
        public System.Nullable<decimal> minOccurs {
            get {
                XAttribute attr = base.Attribute(XName.Get("minOccurs", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // A missing attribute returns null rather than 0, so callers can tell an omitted
                // bound from an explicit zero.
                if ((attr == null)) {
                    return null;
                }
                // Checked against xs:nonNegativeInteger and returned as decimal, whose range is
                // wider than long's.
                return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("minOccurs", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        public System.Nullable<decimal> maxOccurs {
            get {
                // Same rule as minOccurs: the qualified name is used and a missing attribute gives
                // null.
                XAttribute attr = base.Attribute(XName.Get("maxOccurs", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((attr == null)) {
                    return null;
                }
                return XTypedServices.ParseValue<decimal>(attr, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                base.SetAttribute(XName.Get("maxOccurs", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        
        /// <summary>
        /// Hands the shared name-to-type map to the library; the explicit interface implementation
        /// keeps it off the class's public members.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema name uses the same CPPA 2.0 namespace as the child elements and
                // attributes.
                return XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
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
        
        public void Save(string xmlFile) {
            // Writes the underlying XElement, so the output holds every change made through the
            // properties, since they write straight to it.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Constituent Load(string xmlFile) {
            // Load and Parse both go through the library's generic helpers with this type as the
            // target.
            return XTypedServices.Load<Constituent>(xmlFile);
        }
        
        public static Constituent Parse(string xml) {
            return XTypedServices.Parse<Constituent>(xml);
        }
        
        public override XTypedElement Clone() {
            // Delegates copying to the library and returns the copy as the base type, so callers
            // cast it back to Constituent.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // These keys must match the names used by the content model and the property getters.
            localElementDictionary.Add(XName.Get("SignatureTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SignatureTransforms));
            localElementDictionary.Add(XName.Get("EncryptionTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(EncryptionTransforms));
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
