namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///ProcessSpecification
    ///</summary>
    public class ProcessSpecification : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Holds xmldsig Reference children, which live in the XML Signature namespace rather than
        /// the cpp-cpa one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<www.w3.org.Item2000.Item09.xmldsig.Reference> ReferenceField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit conversion from XElement to ProcessSpecification.
        ///</summary>
        public static explicit operator ProcessSpecification(XElement xe) {
            // A null element maps to a null wrapper rather than an exception.
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<ProcessSpecification>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The element map has to be filled before the content model is built; both are static and
        /// shared by all instances.
        /// </summary>
        static ProcessSpecification() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The only child in the model is ds:Reference, so the cpp-cpa namespace is not used
            // for child elements here.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        /// <summary>
        ///Default constructor for ProcessSpecification. At present, it is recommended that an XTypedElement be constructed from an XContainer extension,
        ///like XDocument, XElement or XStreamingElement.
        ///</summary>
        public ProcessSpecification() {
        }
        
        /// <summary>
        /// Lazy list bound to the ds:Reference children; adding to it edits the XML directly.
        /// </summary>
        public IList<www.w3.org.Item2000.Item09.xmldsig.Reference> Reference {
            get {
                if ((this.ReferenceField == null)) {
                    this.ReferenceField = new XTypedList<www.w3.org.Item2000.Item09.xmldsig.Reference>(this, LinqToXsdTypeManager.Instance, XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.ReferenceField;
            }
            set {
                // Null clears only the cached wrapper; any existing Reference elements stay in the
                // tree.
                if ((value == null)) {
                    this.ReferenceField = null;
                }
                else {
                    // Later assignments refill the existing bound list instead of replacing it, so
                    // earlier references to the list stay valid.
                    if ((this.ReferenceField == null)) {
                        this.ReferenceField = XTypedList<www.w3.org.Item2000.Item09.xmldsig.Reference>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        XTypedServices.SetList<www.w3.org.Item2000.Item09.xmldsig.Reference>(this.ReferenceField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The name attribute is read in the cpp-cpa namespace and kept as a plain string.
        /// </summary>
        public String name {
            get {
                var xresult = base.Attribute(XName.Get("name", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<String>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("name", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public String version {
            get {
                var xresult = base.Attribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<String>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// xlink:type is handled as an NMTOKEN, so a value containing whitespace does not match
        /// that type.
        /// </summary>
        public String type {
            get {
                var xresult = base.Attribute(XName.Get("type", "http://www.w3.org/1999/xlink"));
                return XTypedServices.ParseValue<String>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("type", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        /// <summary>
        /// xlink:href is parsed as anyURI and returned as a Uri, or null when the attribute is
        /// absent.
        /// </summary>
        public System.Uri href {
            get {
                var xresult = base.Attribute(XName.Get("href", "http://www.w3.org/1999/xlink"));
                return XTypedServices.ParseValue<System.Uri>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("href", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// uuid is typed as anyURI and not as a Guid, so it is returned as a Uri.
        /// </summary>
        public System.Uri uuid {
            get {
                var xresult = base.Attribute(XName.Get("uuid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<System.Uri>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("uuid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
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
                return XName.Get("ProcessSpecification", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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

        /// <summary>
        ///Saves the XML to a file, given a file name.
        ///</summary>
        /// <param name="xmlFile">
        ///The name of the file where to save the XML.
        ///</param>
        public void Save(String xmlFile) {
            // Only the underlying XElement is written.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Saves the untyped XML from the XML document to a TextWriter.
        ///</summary>
        /// <param name="tw">
        ///The TextWriter to save the XML to.
        ///</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Saves XML to an XmlWriter
        ///</summary>
        /// <param name="xmlWriter">
        ///The XmlWriter to save the XML to.
        ///</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Load an ProcessSpecification from a file using the file name.
        ///</summary>
        /// <param name="xmlFile">
        ///A file containing XML, which will be the source for the ProcessSpecification.
        ///</param>
        public static ProcessSpecification Load(String xmlFile) {
            // Reads the file and wraps its root element as a ProcessSpecification.
            return XTypedServices.Load<ProcessSpecification>(xmlFile);
        }
        
        /// <summary>
        ///Parse a string containing XML in order to initialize an ProcessSpecification.
        ///</summary>
        /// <param name="xml">
        ///The string containing XML, which will be the source for the XTypedElement.
        ///</param>
        public static ProcessSpecification Parse(String xml) {
            return XTypedServices.Parse<ProcessSpecification>(xml);
        }
        
        /// <summary>
        ///Return a copy of the element.
        ///</summary>
        public override XTypedElement Clone() {
            // Returns a detached copy; changes to it do not affect this element.
            return XTypedServices.CloneXTypedElement<ProcessSpecification>(this);
        }
        
        private static void BuildElementDictionary() {
            // The key must use the xmldsig namespace to match the content model; otherwise
            // Reference children would not map to the typed class.
            localElementDictionary.Add(XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Reference));
        }
        
        /// <summary>
        ///Get content model.
        ///</summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
