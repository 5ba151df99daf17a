/*
 * Wraps an xmldsig element that carries foreign-namespace child content plus Target and Id
 * attributes. Instead of a content model and element dictionary, it checks its children with a
 * small finite-state machine. InitFSM builds that machine once in the static constructor, and
 * GetValidationStates hands it to the runtime. The children are readable only as untyped XElements
 * through Any, while the two attributes are parsed to Uri and string on each read.
 */
#pragma warning disable 1591

namespace www.w3.org.Item2000.Item09.xmldsig {
    
    
    /// <summary>
    ///Container for any &lt;SignatureProperty&gt; content.
    ///</summary>
    public class SignaturePropertyType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances: start state 1, accepting state 2, with one wildcard transition
        /// out of each.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Null in gives null out. Any other element is wrapped with the shared type manager.
        /// </summary>
        public static explicit operator SignaturePropertyType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SignaturePropertyType>(xe, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        static SignaturePropertyType() {
            // Builds the state machine before any instance can ask for it.
            InitFSM();
        }
        
        public SignaturePropertyType() {
        }
        
        /// <summary>
        ///The wild card property.
        ///</summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                // Returns the children matched by the default wildcard, and the property has no
                // setter.
                return base.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        ///The Target property.
        ///</summary>
        /// <remarks>
        ///This attribute is required.
        ///</remarks>
        public System.Uri Target {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("Target", ""));
                // Target is unqualified and is parsed as anyURI into a System.Uri on each read.
                return Xml.Schema.Linq.XTypedServices.ParseValue<System.Uri>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
            set {
                // Written with the anyURI datatype.
                base.SetAttribute(System.Xml.Linq.XName.Get("Target", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        ///The Id property.
        ///</summary>
        /// <remarks>
        ///This attribute is an XML identifier (ID) [XML-ID].
        ///</remarks>
        public string Id {
            get {
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("Id", ""));
                // Id is unqualified and typed as xs:ID, and it is returned as a string.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("Id", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignaturePropertyType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment marks this as a content type rather than a global element.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through CloneXTypedElement and returns the copy typed as
            // SignaturePropertyType.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SignaturePropertyType>(this);
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            // Returns the shared machine, because this type supplies validation states instead of
            // a content model.
            return validationStates;
        }
        
        private static void InitFSM() {
            // Maps each state number to its outgoing transitions. States 1 and 2 are each added
            // once, because Add would throw on a repeated key.
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitions = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
 {
                // From the start state, one element matched by the XSD ##other wildcard against
                // the xmldsig namespace, that is, one from some other namespace, moves to state 2.
                Xml.Schema.Linq.SingleTransition[] temp  = new Xml.Schema.Linq.SingleTransition[] {
                            new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 2)};
                transitions.Add(1, new Xml.Schema.Linq.Transitions(temp));
            }
 {
                Xml.Schema.Linq.SingleTransition[] temp = new Xml.Schema.Linq.SingleTransition[] {
                            new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 2)};
                // State 2 loops to itself on the same wildcard, so any number of further foreign
                // elements are accepted.
                transitions.Add(2, new Xml.Schema.Linq.Transitions(temp));
            }
            // Only state 2 accepts. For example, children a:X then b:Y go from 1 to 2 to 2 and are
            // accepted. No children leaves the machine in 1, which does not accept, and a first
            // child in the xmldsig namespace has no transition out of 1.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(2), transitions);
        }
    }
}
#pragma warning restore 1591
