/*
 * Wraps an XML element named Endpoint in the cpp-cpa-2_0 schema namespace as a typed object whose
 * two attributes, uri and type, are read and written on the underlying element. Conversion from an
 * XElement, Load, Parse and Clone all go through XTypedServices with the shared
 * LinqToXsdTypeManager. The IXMetaData members give that runtime the element's schema name and
 * tell it the element has no child content model.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Xml.Serialization;
    using Xml.Schema.Linq;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System;
    using System.Diagnostics;
    using System.Xml;
    using System.IO;
    
    
    /// <summary>
    ///Returned end point of interface, where messages are received
    ///</summary>
    public class Endpoint :XTypedElement, IXMetaData {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static string typeDefaultValue = "allPurpose";
        
        /// <summary>
        /// A null element maps to a null Endpoint instead of a wrapper; any other element is handed
        /// to XTypedServices with the global type manager to produce the typed wrapper.
        /// </summary>
        public static explicit operator Endpoint(XElement xe) {
            if ((xe == null)) {
                return default(Endpoint);
            }
            return XTypedServices.ToXTypedElement<Endpoint>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }
        
        public Endpoint() {
        }
        
        /// <summary>
        ///URI value; Can be a URL, IP address or email address
        ///</summary>
        public System.Uri uri {
            get {
                XAttribute xa = Attribute(XName.Get("uri", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Parses the attribute text as an xs:anyURI into System.Uri; both accessors build
                // the same namespaced attribute name, so reads and writes reach one attribute.
                return XTypedServices.ParseValue<System.Uri>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                SetAttribute(XName.Get("uri", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        ///type can be one of a list of well known types such as 'allPurpose',
        ///'requestOnly', 'responseOnly', 'errorsOnly', 'propOnly', 'propRequest', 'propResponse'. 'propError'
        ///or any other URN
        ///</summary>
        public string type {
            get {
                XAttribute xa = Attribute(XName.Get("type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Parses as an NMTOKEN with typeDefaultValue as the fallback, so an element
                // written with no type attribute reads back as allPurpose.
                return XTypedServices.ParseValue<string>(xa, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, typeDefaultValue);
            }
            set {
                // Stores the value through SetAttribute with the NMTOKEN datatype, the same one
                // the getter parses with.
                SetAttribute(XName.Get("type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("Endpoint", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // All three Save overloads write the untyped XElement behind this wrapper, so what is
            // saved is its current attribute state.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Endpoint Load(string xmlFile) {
            // Load reads a file and Parse reads a string; both return the root typed as Endpoint.
            return XTypedServices.Load<Endpoint>(xmlFile);
        }
        
        public static Endpoint Parse(string xml) {
            return XTypedServices.Parse<Endpoint>(xml);
        }
        
        public override XTypedElement Clone() {
            return XTypedServices.CloneXTypedElement(this);
        }
        
        ContentModelEntity IXMetaData.GetContentModel() {
            // Endpoint carries only attributes, so it reports the library's default content model
            // rather than a sequence of child names.
            return ContentModelEntity.Default;
        }
    }
}
