/*
 * Typed wrappers over three XML Signature complex types let callers read and write the child
 * elements and attributes of an XElement through CLR properties instead of raw XML. Each class
 * builds static tables once, in its static constructor. One table maps child element names to CLR
 * types. The other is either a finite-state machine (KeyValueType, X509DataType) or a sequence
 * content model (RetrievalMethodType) that describes which children may appear and in what order.
 * These tables reach the Xml.Schema.Linq base class through explicit IXMetaData members, together
 * with the schema type name and a shared type manager. The explicit operators convert an XElement
 * by passing it and that type manager to XTypedServices.ToXTypedElement, and the classes cache
 * nothing except the list wrappers in X509DataType.
 */
namespace www.w3.org.Item2000.Item09.xmldsig
{
    
    
    /// <summary>
    ///Represents the XML Schema complex type, http://www.w3.org/2000/09/xmldsig#:KeyValueType.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.5.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class KeyValueType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Maps each child element name that KeyValueType knows to the CLR type it converts to. The
        /// field is static, so one dictionary is shared by every instance, and
        /// BuildElementDictionary fills it exactly once from the static constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// State machine that says which sequences of child elements a KeyValueType accepts.
        /// InitFSM builds it once and GetValidationStates hands it out, so all instances share the
        /// same machine.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Converts http://www.w3.org/2000/09/xmldsig#:KeyValueType instance (represented by XElement) to KeyValueType
        /// </summary>
        /// <remarks> This method performs validation when creating the XTypedElement instances. Following validation rules are used, 
        /// which enforce minimal schema restrictions defined by XmlSchema specification: 
        /// all XSD mandatory components (attributes, elements and element wild cards), 
        /// data types, fixed values.
        /// No additional constraints (like e.g. pattern facets) are applied.</remarks>
        public static explicit operator KeyValueType(global::System.Xml.Linq.XElement xe)
        {
            // A null element converts to a null wrapper instead of being passed on to
            // ToXTypedElement.
            if (((global::System.Xml.Linq.XElement)xe) == null)
            {
                return null;
            }
            // Any other element is wrapped by ToXTypedElement. It uses the same type manager
            // singleton that the TypeManager member reports, so conversion and metadata lookups
            // work from one manager.
            return ((KeyValueType)(global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<KeyValueType>(((global::System.Xml.Linq.XElement)(xe)), ((global::Xml.Schema.Linq.ILinqToXsdTypeManager)(global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)))));
        }
        
        /// <summary>
        /// Static constructor
        /// </summary>
        static KeyValueType()
        {
            // The dictionary must exist before BuildElementDictionary runs, because that method
            // only adds entries. If the two calls were swapped, the type initializer would throw
            // NullReferenceException, and every later use of KeyValueType would then fail with
            // TypeInitializationException.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // InitFSM builds its transition table without reading the dictionary. Both finish
            // inside the static constructor, so every instance sees complete tables.
            InitFSM();
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public KeyValueType()
        {
        }
        
        /// <summary>
        /// Creates instance of http://www.w3.org/2000/09/xmldsig#:KeyValueType 
        /// </summary>
        public KeyValueType(global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue DSAKeyValue)
        {
            // This constructor sets only the DSA child. The machine from InitFSM accepts a single
            // child, so a valid KeyValueType carries either a DSAKeyValue or an RSAKeyValue.
            this.DSAKeyValue = DSAKeyValue;
        }
        
        /// <summary>
        /// Creates instance of http://www.w3.org/2000/09/xmldsig#:KeyValueType 
        /// </summary>
        public KeyValueType(global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue RSAKeyValue)
        {
            // Counterpart for the RSA alternative. It sets only RSAKeyValue, which in the state
            // machine leads from state 1 to state 4.
            this.RSAKeyValue = RSAKeyValue;
        }
        
        /// <summary>
        /// Reads and writes the DSAKeyValue child in the xmldsig namespace. The name and namespace
        /// must match the entries in BuildElementDictionary and InitFSM exactly, or the property,
        /// the type map and validation will disagree about the element.
        /// </summary>
        public global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue DSAKeyValue
        {
            get
            {
                // Looks the child up on every get. Nothing is cached here, so edits made directly
                // to the underlying XML show up on the next read.
                global::System.Xml.Linq.XElement xe = base.Element(global::System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"));
                // The explicit conversion on DSAKeyValue turns the found element into its typed
                // wrapper.
                return ((global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue)(xe));
            }
            set
            {
                // SetElement delegates to the base class, which can reach this type's validation
                // states through IXMetaData.
                base.SetElement(global::System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        /// <summary>
        /// Same naming rule as DSAKeyValue. In the state machine this child moves state 1 to the
        /// accepting state 4.
        /// </summary>
        public global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue RSAKeyValue
        {
            get
            {
                // Fetched fresh on each get, like DSAKeyValue.
                global::System.Xml.Linq.XElement xe = base.Element(global::System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"));
                return ((global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue)(xe));
            }
            set
            {
                // Written through SetElement with the same qualified name the getter reads.
                base.SetElement(global::System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        /// <summary>
        /// Returns the children matched by the default wildcard. These correspond to the ##other
        /// transition in InitFSM, which covers elements whose namespace is not xmldsig. The
        /// property has no setter.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> Any
        {
            get
            {
                return this.GetWildCards(global::Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        /// Explicit interface members like this one let the base class reach the static tables
        /// without making them public on KeyValueType.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the shared static dictionary itself, so a change made through it affects
                // every instance.
                return KeyValueType.localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // The qualified schema type name that identifies which XSD complex type this class
                // stands for.
                return global::System.Xml.Linq.XName.Get("KeyValueType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports that the type comes from an XSD or WSDL schema.
                return global::Xml.Schema.Linq.SchemaOrigin.WsdlOrXsd;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same singleton as the explicit operator uses. If the manager ever changes, both
                // places must change together.
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Copying is delegated to XTypedServices. The result is typed as XTypedElement and
            // needs a cast back to KeyValueType.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Dictionary.Add throws on a duplicate key, so each child name may appear only once in
            // this method.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.DSAKeyValue));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.RSAKeyValue));
        }
        
        /// <summary>
        /// KeyValueType supplies a state machine rather than a content model. The machine expresses
        /// a choice of exactly one child.
        /// </summary>
        global::Xml.Schema.Linq.FSM global::Xml.Schema.Linq.IXMetaData.GetValidationStates()
        {
            return KeyValueType.validationStates;
        }
        
        /// <summary>
        /// Builds a machine with start state 1 and one row of transitions. For example, a lone
        /// RSAKeyValue child moves from 1 to 4, and 4 is accepting. A second child finds no
        /// transition out of 4. An element with no children stays in state 1, which is not
        /// accepting.
        /// </summary>
        private static void InitFSM()
        {
            // Keys are state numbers. Only states with outgoing transitions get an entry, so 2, 4
            // and 6 are absent and act as end points.
            global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions> transitionTable = new global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions>();
            // From state 1, DSAKeyValue leads to 2, RSAKeyValue leads to 4, and any element from a
            // namespace other than xmldsig leads to 6.
            transitionTable.Add(1, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("DSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("RSAKeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 6)}));
            // The FSM takes the start state, the set of accepting states and the transition table.
            // Every state reachable by one child is accepting.
            KeyValueType.validationStates = new global::Xml.Schema.Linq.FSM(1, new global::Xml.Schema.Linq.Set<int>(new int[] {
                        2,
                        4,
                        6}), transitionTable);
        }
    }
    
    /// <summary>
    ///Represents the XML Schema complex type, http://www.w3.org/2000/09/xmldsig#:RetrievalMethodType.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.5.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class RetrievalMethodType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Maps the one known child name, Transforms, to its CLR type. It is shared by all
        /// instances and filled once.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the allowed children as an ordered sequence instead of a state machine. Here
        /// the sequence has a single Transforms entry.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Converts http://www.w3.org/2000/09/xmldsig#:RetrievalMethodType instance (represented by XElement) to RetrievalMethodType
        /// </summary>
        /// <remarks> This method performs validation when creating the XTypedElement instances. Following validation rules are used, 
        /// which enforce minimal schema restrictions defined by XmlSchema specification: 
        /// all XSD mandatory components (attributes, elements and element wild cards), 
        /// data types, fixed values.
        /// No additional constraints (like e.g. pattern facets) are applied.</remarks>
        public static explicit operator RetrievalMethodType(global::System.Xml.Linq.XElement xe)
        {
            // A null element gives a null wrapper.
            if (((global::System.Xml.Linq.XElement)xe) == null)
            {
                return null;
            }
            // Any other element is wrapped through ToXTypedElement with the shared type manager.
            return ((RetrievalMethodType)(global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<RetrievalMethodType>(((global::System.Xml.Linq.XElement)(xe)), ((global::Xml.Schema.Linq.ILinqToXsdTypeManager)(global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)))));
        }
        
        /// <summary>
        /// Static constructor
        /// </summary>
        static RetrievalMethodType()
        {
            // Same ordering rule as in KeyValueType: create the dictionary first, then fill it.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // The sequence holds only Transforms. A new child element would have to be added here,
            // in BuildElementDictionary and as a property, all together.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public RetrievalMethodType()
        {
        }
        
        /// <summary>
        /// Reads and writes the Transforms child, looking it up anew on each get.
        /// </summary>
        public global::www.w3.org.Item2000.Item09.xmldsig.Transforms Transforms
        {
            get
            {
                global::System.Xml.Linq.XElement xe = base.Element(global::System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"));
                return ((global::www.w3.org.Item2000.Item09.xmldsig.Transforms)(xe));
            }
            set
            {
                base.SetElement(global::System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), value);
            }
        }
        
        /// <summary>
        /// Looks the URI attribute up with an empty namespace, so only an unqualified URI attribute
        /// matches.
        /// </summary>
        public global::System.Uri URI
        {
            get
            {
                global::System.Xml.Linq.XAttribute xa = base.Attribute(global::System.Xml.Linq.XName.Get("URI", ""));
                // ParseValue turns the attribute text into System.Uri using the built-in anyURI
                // datatype.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.Uri>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                // Writes the value with the same anyURI datatype the getter parses with, so a
                // value written here reads back the same way.
                base.SetAttribute(global::System.Xml.Linq.XName.Get("URI", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        /// The Type attribute follows the same rules as URI: empty namespace and the anyURI
        /// datatype.
        /// </summary>
        public global::System.Uri Type
        {
            get
            {
                global::System.Xml.Linq.XAttribute xa = base.Attribute(global::System.Xml.Linq.XName.Get("Type", ""));
                // Parsed with anyURI, like URI.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.Uri>(xa, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                // Written with anyURI, matching the getter.
                base.SetAttribute(global::System.Xml.Linq.XName.Get("Type", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the shared static map.
                return RetrievalMethodType.localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified schema type name for RetrievalMethodType.
                return global::System.Xml.Linq.XName.Get("RetrievalMethodType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports an XSD or WSDL origin.
                return global::Xml.Schema.Linq.SchemaOrigin.WsdlOrXsd;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same type manager singleton as the explicit operator.
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Copying is delegated to XTypedServices.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // Must use the same qualified name as the content model and the Transforms property.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Transforms", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.Transforms));
        }
        
        /// <summary>
        /// RetrievalMethodType supplies a sequence content model here instead of validation states.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel()
        {
            return RetrievalMethodType.contentModel;
        }
    }
    
    /// <summary>
    ///Represents the XML Schema complex type, http://www.w3.org/2000/09/xmldsig#:X509DataType.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Schema.Linq", "3.5.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public class X509DataType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
    {
        
        /// <summary>
        /// Cached wrapper over the X509IssuerSerial children. The getter creates it on first use,
        /// and assigning null resets it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XTypedList<global::www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType> X509IssuerSerialField;
        
        /// <summary>
        /// Cached wrapper over the X509SKI children, each handled as base64Binary and exposed as
        /// byte[].
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<byte[]> X509SKIField;
        
        /// <summary>
        /// Cached wrapper over the X509SubjectName children, exposed as strings.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<string> X509SubjectNameField;
        
        /// <summary>
        /// Cached wrapper over the X509Certificate children, handled as base64Binary byte[].
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<byte[]> X509CertificateField;
        
        /// <summary>
        /// Cached wrapper over the X509CRL children, handled as base64Binary byte[].
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private global::Xml.Schema.Linq.XSimpleList<byte[]> X509CRLField;
        
        /// <summary>
        /// Maps the five known child names to their CLR types. It is shared and filled once.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// State machine allowing any mix of the known children and foreign-namespace elements. It
        /// is built by InitFSM.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Converts http://www.w3.org/2000/09/xmldsig#:X509DataType instance (represented by XElement) to X509DataType
        /// </summary>
        /// <remarks> This method performs validation when creating the XTypedElement instances. Following validation rules are used, 
        /// which enforce minimal schema restrictions defined by XmlSchema specification: 
        /// all XSD mandatory components (attributes, elements and element wild cards), 
        /// data types, fixed values.
        /// No additional constraints (like e.g. pattern facets) are applied.</remarks>
        public static explicit operator X509DataType(global::System.Xml.Linq.XElement xe)
        {
            // A null element gives a null wrapper.
            if (((global::System.Xml.Linq.XElement)xe) == null)
            {
                return null;
            }
            // Any other element is wrapped through ToXTypedElement with the shared type manager.
            return ((X509DataType)(global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<X509DataType>(((global::System.Xml.Linq.XElement)(xe)), ((global::Xml.Schema.Linq.ILinqToXsdTypeManager)(global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)))));
        }
        
        /// <summary>
        /// Static constructor
        /// </summary>
        static X509DataType()
        {
            // The dictionary is created before it is filled, as in the other classes.
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Builds the validation states after the dictionary. Both are done before any instance
            // exists.
            InitFSM();
        }
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public X509DataType()
        {
        }
        
        /// <summary>
        /// List view of the X509IssuerSerial children as X509IssuerSerialType objects.
        /// </summary>
        public global::System.Collections.Generic.IList<global::www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType> X509IssuerSerial
        {
            get
            {
                // The first get builds an empty wrapper bound to this element and the child name.
                // Later gets return that same object, so edits through one reference show through
                // another.
                if ((this.X509IssuerSerialField == null))
                {
                    this.X509IssuerSerialField = new global::Xml.Schema.Linq.XTypedList<global::www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType>(this, ((global::Xml.Schema.Linq.ILinqToXsdTypeManager)(global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)), global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509IssuerSerialField;
            }
            set
            {
                // Assigning null only drops the cached wrapper, and the next get builds a fresh
                // one.
                if ((value == null))
                {
                    this.X509IssuerSerialField = null;
                }
                else
                {
                    if ((this.X509IssuerSerialField == null))
                    {
                        // When no wrapper exists yet, Initialize creates one for this element from
                        // the given value.
                        this.X509IssuerSerialField = global::Xml.Schema.Linq.XTypedList<global::www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType>.Initialize(this, ((global::Xml.Schema.Linq.ILinqToXsdTypeManager)(global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance)), value, global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        // When a wrapper already exists, SetList applies the value to it.
                        // References handed out earlier keep pointing at that same wrapper.
                        global::Xml.Schema.Linq.XTypedServices.SetList<global::www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType>(this.X509IssuerSerialField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The X509SKI children as a list of byte[]. The Base64Binary datatype governs how each
        /// entry maps to element text.
        /// </summary>
        public global::System.Collections.Generic.IList<byte[]> X509SKI
        {
            get
            {
                if ((this.X509SKIField == null))
                {
                    // Created on first get with the base64Binary datatype and the X509SKI name.
                    this.X509SKIField = new global::Xml.Schema.Linq.XSimpleList<byte[]>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509SKIField;
            }
            set
            {
                if ((value == null))
                {
                    // Null drops the cached wrapper, as for X509IssuerSerial.
                    this.X509SKIField = null;
                }
                else
                {
                    if ((this.X509SKIField == null))
                    {
                        // First assignment goes through Initialize, a later one through SetList.
                        this.X509SKIField = global::Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        global::Xml.Schema.Linq.XTypedServices.SetList<byte[]>(this.X509SKIField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Subject names as strings, using the built-in string datatype. The lazy creation and
        /// reset rules are the same as for the other lists.
        /// </summary>
        public global::System.Collections.Generic.IList<string> X509SubjectName
        {
            get
            {
                if ((this.X509SubjectNameField == null))
                {
                    // Created on first get with the string datatype.
                    this.X509SubjectNameField = new global::Xml.Schema.Linq.XSimpleList<string>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509SubjectNameField;
            }
            set
            {
                if ((value == null))
                {
                    // Null drops the cached wrapper.
                    this.X509SubjectNameField = null;
                }
                else
                {
                    if ((this.X509SubjectNameField == null))
                    {
                        this.X509SubjectNameField = global::Xml.Schema.Linq.XSimpleList<string>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype, value, global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        global::Xml.Schema.Linq.XTypedServices.SetList<string>(this.X509SubjectNameField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Certificates as byte[] over base64Binary, with the same lazy creation and null reset as
        /// X509SKI.
        /// </summary>
        public global::System.Collections.Generic.IList<byte[]> X509Certificate
        {
            get
            {
                if ((this.X509CertificateField == null))
                {
                    // Created on first get with the base64Binary datatype.
                    this.X509CertificateField = new global::Xml.Schema.Linq.XSimpleList<byte[]>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509CertificateField;
            }
            set
            {
                if ((value == null))
                {
                    // Null drops the cached wrapper.
                    this.X509CertificateField = null;
                }
                else
                {
                    if ((this.X509CertificateField == null))
                    {
                        this.X509CertificateField = global::Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        global::Xml.Schema.Linq.XTypedServices.SetList<byte[]>(this.X509CertificateField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// CRLs as byte[] over base64Binary, following the same pattern.
        /// </summary>
        public global::System.Collections.Generic.IList<byte[]> X509CRL
        {
            get
            {
                if ((this.X509CRLField == null))
                {
                    // Created on first get with the base64Binary datatype.
                    this.X509CRLField = new global::Xml.Schema.Linq.XSimpleList<byte[]>(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509CRLField;
            }
            set
            {
                if ((value == null))
                {
                    // Null drops the cached wrapper.
                    this.X509CRLField = null;
                }
                else
                {
                    if ((this.X509CRLField == null))
                    {
                        this.X509CRLField = global::Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        global::Xml.Schema.Linq.XTypedServices.SetList<byte[]>(this.X509CRLField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Children matched by the default wildcard, which correspond to the ##other transitions
        /// leading to state 12.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> Any
        {
            get
            {
                return this.GetWildCards(global::Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        {
            get
            {
                // Returns the shared static map.
                return X509DataType.localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get
            {
                // Qualified schema type name for X509DataType.
                return global::System.Xml.Linq.XName.Get("X509DataType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin
        {
            get
            {
                // Reports an XSD or WSDL origin.
                return global::Xml.Schema.Linq.SchemaOrigin.WsdlOrXsd;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager
        {
            get
            {
                // Same type manager singleton as the explicit operator.
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone()
        {
            // Copying is delegated to XTypedServices.
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        private static void BuildElementDictionary()
        {
            // X509IssuerSerial maps to its complex wrapper type. The remaining entries map to
            // byte[] or string, matching the datatypes used by their list properties.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), typeof(global::www.w3.org.Item2000.Item09.xmldsig.X509IssuerSerialType));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), typeof(string));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        
        /// <summary>
        /// Returns the machine built by InitFSM.
        /// </summary>
        global::Xml.Schema.Linq.FSM global::Xml.Schema.Linq.IXMetaData.GetValidationStates()
        {
            return X509DataType.validationStates;
        }
        
        /// <summary>
        /// Every state carries the same six transitions, so children may come in any order and any
        /// may repeat. State 1 is not accepting, so at least one child is required. For example,
        /// X509SubjectName, X509Certificate, X509Certificate runs 1 to 6 to 8 to 8 and ends in an
        /// accepting state.
        /// </summary>
        private static void InitFSM()
        {
            // Keyed by state number. Unlike KeyValueType, every reachable state needs a row here,
            // because each one has outgoing transitions.
            global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions> transitionTable = new global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions>();
            // From the start state, the five named children lead to 2, 4, 6, 8 and 10, and a
            // foreign-namespace element leads to 12.
            transitionTable.Add(1, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // State 2 is reached after X509IssuerSerial and repeats the full row, so any child may
            // follow it.
            transitionTable.Add(2, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // State 4 is reached after X509SKI and repeats the same row.
            transitionTable.Add(4, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // State 6 is reached after X509SubjectName and repeats the same row.
            transitionTable.Add(6, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // State 8 is reached after X509Certificate and repeats the same row.
            transitionTable.Add(8, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // State 10 is reached after X509CRL and repeats the same row.
            transitionTable.Add(10, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // State 12 is reached after a foreign-namespace element and repeats the same row, so
            // wildcard children may be mixed in anywhere.
            transitionTable.Add(12, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509IssuerSerial", "http://www.w3.org/2000/09/xmldsig#"), 2),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SKI", "http://www.w3.org/2000/09/xmldsig#"), 4),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509SubjectName", "http://www.w3.org/2000/09/xmldsig#"), 6),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509Certificate", "http://www.w3.org/2000/09/xmldsig#"), 8),
                        new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("X509CRL", "http://www.w3.org/2000/09/xmldsig#"), 10),
                        new global::Xml.Schema.Linq.SingleTransition(new global::Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 12)}));
            // Start state 1, with every state except 1 accepting, so an element with zero children
            // is rejected and any non-empty mix is accepted.
            X509DataType.validationStates = new global::Xml.Schema.Linq.FSM(1, new global::Xml.Schema.Linq.Set<int>(new int[] {
                        2,
                        4,
                        6,
                        8,
                        10,
                        12}), transitionTable);
        }
    }
}
