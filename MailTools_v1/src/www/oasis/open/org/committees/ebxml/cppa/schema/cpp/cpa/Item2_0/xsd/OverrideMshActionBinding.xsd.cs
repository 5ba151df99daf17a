namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///OverrideMshActionBinding
    ///</summary>
    public class OverrideMshActionBinding : XTypedElement, IXMetaData {
        
        /// <summary>
        ///Explicit conversion from XElement to OverrideMshActionBinding.
        ///</summary>
        public static explicit operator OverrideMshActionBinding(XElement xe) {
            // A null element maps to a null wrapper rather than an exception.
            if ((xe == null)) {
                return null;
            }
            // This type has no child elements, so the wrapper only exposes its two attributes.
            return XTypedServices.ToXTypedElement<OverrideMshActionBinding>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Default constructor for OverrideMshActionBinding. At present, it is recommended that an XTypedElement be constructed from an XContainer extension,
        ///like XDocument, XElement or XStreamingElement.
        ///</summary>
        public OverrideMshActionBinding() {
        }
        
        /// <summary>
        /// action is a plain string attribute in the cpp-cpa namespace.
        /// </summary>
        public String action {
            get {
                var xresult = base.Attribute(XName.Get("action", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<String>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("action", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// channelId is typed as IDREF, so its value must match an ID declared elsewhere in the
        /// same document for the XML to be schema-valid.
        /// </summary>
        public String channelId {
            get {
                var xresult = base.Attribute(XName.Get("channelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<String>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set {
                // The setter serialises against the IDREF type, so values that are not valid
                // NCNames do not fit that type.
                this.SetAttribute(XName.Get("channelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        /// <summary>
        /// Unlike the other types, there is no LocalElementsDictionary, because the element has no
        /// typed children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("OverrideMshActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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
        ///Load an OverrideMshActionBinding from a file using the file name.
        ///</summary>
        /// <param name="xmlFile">
        ///A file containing XML, which will be the source for the OverrideMshActionBinding.
        ///</param>
        public static OverrideMshActionBinding Load(String xmlFile) {
            // Reads the file and wraps its root element as an OverrideMshActionBinding.
            return XTypedServices.Load<OverrideMshActionBinding>(xmlFile);
        }
        
        /// <summary>
        ///Parse a string containing XML in order to initialize an OverrideMshActionBinding.
        ///</summary>
        /// <param name="xml">
        ///The string containing XML, which will be the source for the XTypedElement.
        ///</param>
        public static OverrideMshActionBinding Parse(String xml) {
            return XTypedServices.Parse<OverrideMshActionBinding>(xml);
        }
        
        /// <summary>
        ///Return a copy of the element.
        ///</summary>
        public override XTypedElement Clone() {
            // Returns a detached copy of the element and its attributes.
            return XTypedServices.CloneXTypedElement<OverrideMshActionBinding>(this);
        }
        
        /// <summary>
        ///Get content model.
        ///</summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            // With no children, the library's default content model is used in place of a
            // sequence.
            return ContentModelEntity.Default;
        }
    }
}
