/*
 * Wraps an xmldsig element whose children hold DSA key parameters, and exposes each of the seven
 * children P, Q, G, Y, J, Seed and PgenCounter as a byte array. Every property reads its child
 * through the base XTypedElement and decodes it as base64Binary. It writes the child back through
 * SetElementWithValidation, checked against CryptoBinary.TypeDefinition. The static constructor
 * builds the state shared by all instances once: a name-to-type dictionary and an ordered sequence
 * content model. The explicit IXMetaData members hand that state, the schema name and the type
 * manager to the LINQ to XSD runtime.
 */
#pragma warning disable 1591

namespace www.w3.org.Item2000.Item09.xmldsig {
    
    
    /// <summary>
    ///Container for the DSA key.
    ///</summary>
    public class DSAKeyValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by every instance, this maps each child element name to the CLR type its value
        /// converts to, and all seven entries map to byte[]. BuildElementDictionary fills it once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared ordered content model naming the seven children in schema order, returned as the
        /// same object by GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Casting a null element yields null rather than throwing. Any other element is wrapped as
        /// DSAKeyValueType by ToXTypedElement, using the shared type manager instance.
        /// </summary>
        public static explicit operator DSAKeyValueType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DSAKeyValueType>(xe, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The element dictionary and the sequence content model are built here, like the
        /// Modulus/Exponent sequence in RSAKeyValueType.
        /// </summary>
        static DSAKeyValueType() {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only calls Add on it. Swapping these two lines would throw a NullReferenceException
            // during type initialization.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The argument order is the element order of the sequence: P, Q, G, Y, J, Seed,
            // PgenCounter. Keep it aligned with the properties and the dictionary when changing
            // either.
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#")), new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#")));
        }
        
        /// <summary>
        /// Creates an empty wrapper. The static state is already built, because a static
        /// constructor runs before the first instance is created.
        /// </summary>
        public DSAKeyValueType() {
        }
        
        /// <summary>
        ///P element
        ///</summary>
        public byte[] P {
            get {
                // Looks up the child by local name together with the xmldsig namespace, so a P in
                // another namespace or in none is not matched.
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#"));
                // Decodes the child's text with the built-in base64Binary datatype, so the result
                // is the decoded bytes and not the text. For example, the text AQAB gives the
                // three bytes 1, 0, 1.
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                // SetElementWithValidation checks the value against CryptoBinary.TypeDefinition
                // before storing it under the P name. The string P is passed along as the property
                // name.
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#"), value, "P", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        ///Q element
        ///</summary>
        public byte[] Q {
            // Q, G, Y, J, Seed and PgenCounter below repeat the read and write pattern of P and
            // differ only in the child name.
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#"), value, "Q", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        ///G element
        ///</summary>
        public byte[] G {
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#"), value, "G", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        ///Y element
        ///</summary>
        public byte[] Y {
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#"), value, "Y", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        ///J element
        ///</summary>
        public byte[] J {
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#"), value, "J", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        ///Seed element
        ///</summary>
        public byte[] Seed {
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#"), value, "Seed", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        ///PgenCounter element
        ///</summary>
        public byte[] PgenCounter {
            get {
                System.Xml.Linq.XElement xe = base.Element(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#"));
                // PgenCounter is decoded to bytes like the others, not to an integer, so a caller
                // that needs a number must convert the array itself.
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(xe, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                base.SetElementWithValidation(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#"), value, "PgenCounter", CryptoBinary.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Returns the static dictionary itself, not a copy, so every instance and every caller
        /// share one object.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// Schema type name, qualified by the xmldsig namespace, that this class reports to the
        /// runtime.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("DSAKeyValueType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        /// <summary>
        /// Reports Fragment, whereas Signature, which has Load, Parse and Save, reports Element.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// This is the same type manager instance the explicit cast uses.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Copies this element through CloneXTypedElement and returns the copy typed as
        /// DSAKeyValueType.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DSAKeyValueType>(this);
        }
        
        /// <summary>
        /// Adds one entry per child. Dictionary.Add throws on a duplicate key, so listing a name
        /// twice would make the static constructor fail and leave the type unusable.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("P", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Q", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("G", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Y", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("J", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Seed", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PgenCounter", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
