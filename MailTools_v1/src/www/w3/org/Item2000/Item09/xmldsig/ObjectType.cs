/*
 * Wraps an xmldsig ObjectType element as a typed LINQ to XSD object with open content: any child
 * elements are allowed and exposed through Any, alongside three optional unqualified attributes,
 * Id, MimeType and Encoding. In place of a content model, the static constructor builds a
 * one-state finite automaton that the library fetches through GetValidationStates. The class keeps
 * no per-instance fields, so every property reads or writes the underlying XML directly.
 * Conversions and metadata use the same shared type manager instance as the other wrappers here.
 */
namespace www.w3.org.Item2000.Item09.xmldsig {
    
    /// <summary>
    ///<para>Target namespace: http://www.w3.org/2000/09/xmldsig#</para>
    ///<para>Annotation: </para>
    ///</summary>
    public class ObjectType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Validation automaton shared by all instances. InitFSM builds it once from the static
        /// constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Null in gives null out; any other element is wrapped through the shared type manager.
        /// </summary>
        public static explicit operator ObjectType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ObjectType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Static setup only builds the automaton. No element dictionary is needed, because no
        /// named children are declared.
        /// </summary>
        static ObjectType() {
            InitFSM();
        }
        
        public ObjectType() {
        }
        
        /// <summary>
        /// Each access asks the base class again for the child elements matched by the default
        /// wildcard, so the result reflects the XML at that moment.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return base.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        ///<para>Target namespace:     </para>
        ///<para>Type:                 xs:ID</para>
        ///<para>Occurrence:           optional</para>
        ///<para>Default value:        </para>
        ///<para>Use:                  optional</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public string Id {
            get {
                // Id, MimeType and Encoding are all unqualified attributes. Each getter looks up
                // its attribute and parses it with the matching built-in datatype: xs:ID,
                // xs:string and xs:anyURI respectively.
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("Id", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("Id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        ///<para>Target namespace:     </para>
        ///<para>Type:                 xs:string</para>
        ///<para>Occurrence:           optional</para>
        ///<para>Default value:        </para>
        ///<para>Use:                  optional</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public string MimeType {
            get {
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("MimeType", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("MimeType", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///<para>Target namespace:     </para>
        ///<para>Type:                 xs:anyURI</para>
        ///<para>Occurrence:           optional</para>
        ///<para>Default value:        </para>
        ///<para>Use:                  optional</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public System.Uri Encoding {
            get {
                // Encoding is typed as System.Uri, so the getter converts the xs:anyURI text into
                // a Uri and the setter writes a Uri back through the same datatype.
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("Encoding", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("Encoding", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ObjectType", "http://www.w3.org/2000/09/xmldsig#");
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
        
        /// <summary>
        /// Copying is routed through the library's typed-element cloning rather than a
        /// member-by-member copy.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// State 1 is both the start state and the only accepting state, and its single transition
        /// loops back to 1 on any element (##any). Empty content is therefore valid, and three
        /// arbitrary children run 1 -&gt; 1 -&gt; 1 -&gt; 1 and are accepted.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitionTable = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            transitionTable.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##any", "http://www.w3.org/2000/09/xmldsig#"), 1)}));
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(1), transitionTable);
        }
    }
}
