/*
 * Wraps an xmldsig SPKIDataType element as a typed LINQ to XSD object holding one or more SPKISexp
 * base64 values, which may be interleaved with elements from other namespaces. The static
 * constructor creates and fills the element dictionary, then builds the validation automaton; all
 * instances share both, and the library reads them through the IXMetaData members. SPKISexp is
 * exposed as a list of byte arrays created on first use over the matching children, and Any
 * returns the wildcard children. Conversions and metadata go through the shared type manager.
 */
namespace www.w3.org.Item2000.Item09.xmldsig {
    
    /// <summary>
    ///<para>Target namespace: http://www.w3.org/2000/09/xmldsig#</para>
    ///<para>Annotation: </para>
    ///</summary>
    public class SPKIDataType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list for each instance over the SPKISexp children, decoded as xs:base64Binary. It
        /// stays null until the getter or setter first creates it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<byte[]> SPKISexpField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Null in gives null out; any other element is wrapped through the shared type manager.
        /// </summary>
        public static explicit operator SPKIDataType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SPKIDataType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Order matters: BuildElementDictionary calls Add on the dictionary, so the dictionary has
        /// to be created first.
        /// </summary>
        static SPKIDataType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public SPKIDataType() {
        }
        
        /// <summary>
        ///<para>Target namespace:     http://www.w3.org/2000/09/xmldsig#</para>
        ///<para>Type:                 xs:base64Binary</para>
        ///<para>Occurrence:           occurs minOccurs=1 maxOccurs=unbounded</para>
        ///<para>Default value:        </para>
        ///<para>Global element:      &lt;SPKISexp&gt;</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public System.Collections.Generic.IList<byte[]> SPKISexp {
            get {
                if ((this.SPKISexpField == null)) {
                    // First access binds a list to this element's SPKISexp children, and later
                    // calls return that same wrapper.
                    this.SPKISexpField = new Xml.Schema.Linq.XSimpleList<byte[]>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, System.Xml.Linq.XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.SPKISexpField;
            }
            set {
                // Null only clears the cached wrapper, with no XML change in this branch; the next
                // get rebuilds it.
                if ((value == null)) {
                    this.SPKISexpField = null;
                    return;
                }
                if ((this.SPKISexpField == null)) {
                    // With no wrapper yet, Initialize creates one and fills it from value;
                    // otherwise SetList replaces the existing contents.
                    this.SPKISexpField = Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, System.Xml.Linq.XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"));
                    return;
                }
                Xml.Schema.Linq.XTypedServices.SetList(this.SPKISexpField, value);
            }
        }
        
        /// <summary>
        /// Re-queried on every access, so it reflects the current wildcard children.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                return base.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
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
                return System.Xml.Linq.XName.Get("SPKIDataType", "http://www.w3.org/2000/09/xmldsig#");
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
            // SPKISexp maps to byte[] because it is xs:base64Binary, matching the list's element
            // type.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// State 1 needs an SPKISexp to reach 2. State 2 loops on further SPKISexp elements or
        /// moves to 4 on an element from another namespace (##other), and state 4 only accepts
        /// another SPKISexp, which returns to 2. Example: SPKISexp, foreign, SPKISexp runs 1 -&gt;
        /// 2 -&gt; 4 -&gt; 2 and is accepted. Two foreign elements in a row have no transition out
        /// of 4.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitionTable = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            transitionTable.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
            transitionTable.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), 2), new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 4)}));
            transitionTable.Add(4, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("SPKISexp", "http://www.w3.org/2000/09/xmldsig#"), 2)}));
            // Accepting states 2 and 4 mean at least one SPKISexp must appear; empty content stays
            // in 1 and is rejected.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int [] {
                            2, 4}), transitionTable);
        }
    }
}
