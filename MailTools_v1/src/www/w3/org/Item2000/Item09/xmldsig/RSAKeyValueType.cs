/*
 * Wraps an xmldsig element that carries an RSA key as two children, Modulus and Exponent, each
 * exposed as a byte array. Reads decode the child text as base64Binary, and writes are validated
 * against CryptoBinary.TypeDefinition. The static constructor builds the shared name-to-type
 * dictionary and a two-item sequence model. The explicit IXMetaData members return these, with the
 * schema name and type manager, to the LINQ to XSD runtime.
 */
#pragma warning disable 1591

namespace www.w3.org.Item2000.Item09.xmldsig {
    
    
    /// <summary>
    ///Container for the RSA key.
    ///</summary>
    public class RSAKeyValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances, this holds Modulus and Exponent, both mapped to byte[].
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model, listing Modulus and then Exponent.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Null in gives null out. Any other element is wrapped by ToXTypedElement with the shared
        /// type manager.
        /// </summary>
        public static explicit operator RSAKeyValueType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<RSAKeyValueType>(xe, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        static RSAKeyValueType() {
            // Created before BuildElementDictionary, which only adds to it. The reverse order
            // would fail with a NullReferenceException while the type initializes.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The array order fixes the child order of the sequence: Modulus first, Exponent
            // second.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#")), 
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public RSAKeyValueType() {
        }
        
        /// <summary>
        ///Modulus element
        ///</summary>
        public byte[] Modulus {
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#"));
                // Looks the child up by name and the xmldsig namespace, then decodes its base64
                // text into raw bytes.
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                // The value is validated against CryptoBinary.TypeDefinition before the child is
                // written.
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#"), value, "Modulus", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        ///Exponent element
        ///</summary>
        public byte[] Exponent {
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#"));
                // Worked case: the public exponent 65537 is written AQAB in base64. It reads back
                // as the bytes 1, 0, 1, which give 65537 when read big-endian.
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#"), value, "Exponent", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Returns the shared static dictionary itself, so all instances see one object.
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
                return System.Xml.Linq.XName.Get("RSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#");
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
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Copies through CloneXTypedElement and returns the copy typed as RSAKeyValueType.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<RSAKeyValueType>(this);
        }
        
        /// <summary>
        /// Dictionary.Add rejects duplicate keys, so each child name may appear only once or type
        /// initialization fails.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Modulus", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Exponent", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
