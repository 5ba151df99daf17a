/*
 * Wraps an xmldsig X509IssuerSerialType element as a typed LINQ to XSD object that pairs an issuer
 * name with a serial number, both stored as child elements in the xmldsig namespace. The static
 * constructor creates the element dictionary, which maps the two children to string and decimal,
 * then builds a sequence content model that fixes their order; the library reads both through the
 * IXMetaData members. The two properties keep no cached state and read or write the XML children
 * directly, converting through the built-in xs:string and xs:integer datatypes.
 */
namespace www.w3.org.Item2000.Item09.xmldsig {
    
    /// <summary>
    ///<para>Target namespace: http://www.w3.org/2000/09/xmldsig#</para>
    ///<para>Annotation: </para>
    ///</summary>
    public class X509IssuerSerialType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances and filled once with the two child names and their CLR types.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// A sequence of two named entries: X509IssuerName first, then X509SerialNumber.
        /// GetContentModel returns it unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Null in gives null out; any other element is wrapped through the shared type manager.
        /// </summary>
        public static explicit operator X509IssuerSerialType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<X509IssuerSerialType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary adds to it. The content
        /// model is built afterwards and does not depend on it.
        /// </summary>
        static X509IssuerSerialType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public X509IssuerSerialType() {
        }
        
        /// <summary>
        ///<para>Target namespace:     http://www.w3.org/2000/09/xmldsig#</para>
        ///<para>Type:                 xs:string</para>
        ///<para>Occurrence:           required</para>
        ///<para>Default value:        </para>
        ///<para>Global element:      &lt;X509IssuerName&gt;</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public string X509IssuerName {
            get {
                // Element returns the first X509IssuerName child, and its text is parsed as
                // xs:string.
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///<para>Target namespace:     http://www.w3.org/2000/09/xmldsig#</para>
        ///<para>Type:                 integer</para>
        ///<para>Occurrence:           required</para>
        ///<para>Default value:        </para>
        ///<para>Global element:      &lt;X509SerialNumber&gt;</para>
        ///</summary>
        public decimal X509SerialNumber {
            get {
                // The xs:integer text is parsed into a decimal, a type that holds whole numbers of
                // up to 28 or 29 digits with no fractional part.
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
            set {
                // The setter writes the decimal through the xs:integer datatype with SetElement,
                // so the child element holds the number's text form.
                this.SetElement(System.Xml.Linq.XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("X509IssuerSerialType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary() {
            // The mapped types, string and decimal, match the CLR types of the two properties
            // above.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("X509IssuerName", "http://www.w3.org/2000/09/xmldsig#"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("X509SerialNumber", "http://www.w3.org/2000/09/xmldsig#"), typeof(decimal));
        }
        
        /// <summary>
        /// Returns the static sequence model, so every instance reports the same two-element order.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
