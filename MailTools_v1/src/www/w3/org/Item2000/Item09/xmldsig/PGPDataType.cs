/*
 * Wraps an xmldsig PGPDataType element as a typed LINQ to XSD object whose content combines a
 * PGPKeyID, PGPKeyPacket entries and elements from other namespaces. The static constructor first
 * fills the element dictionary, which maps both named children to byte[], and then builds the
 * validation automaton returned by GetValidationStates; all instances share both. PGPKeyID is read
 * directly from the first matching child. PGPKeyPacket goes through a list of base64 values
 * created on first use, and Any exposes the wildcard children. Conversions and metadata resolve
 * through the shared type manager.
 */
namespace www.w3.org.Item2000.Item09.xmldsig {
    
    /// <summary>
    ///<para>Target namespace: http://www.w3.org/2000/09/xmldsig#</para>
    ///<para>Annotation: </para>
    ///</summary>
    public class PGPDataType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list for each instance over the PGPKeyPacket children, converted as
        /// xs:base64Binary. It stays null until first used.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<byte[]> PGPKeyPacketField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// Null in gives null out; any other element is wrapped through the shared type manager.
        /// </summary>
        public static explicit operator PGPDataType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<PGPDataType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary adds to it. InitFSM uses
        /// neither, so its position after those two calls does not matter.
        /// </summary>
        static PGPDataType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        public PGPDataType() {
        }
        
        /// <summary>
        ///<para>Target namespace:     http://www.w3.org/2000/09/xmldsig#</para>
        ///<para>Type:                 xs:base64Binary</para>
        ///<para>Occurrence:           required</para>
        ///<para>Default value:        </para>
        ///<para>Global element:      &lt;PGPKeyID&gt;</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public byte[] PGPKeyID {
            get {
                // Element returns the first PGPKeyID child, whose text is decoded from base64 into
                // bytes. The setter writes bytes back as base64 text through SetElement.
                System.Xml.Linq.XElement e = this.Element(System.Xml.Linq.XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(e, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                this.SetElement(System.Xml.Linq.XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        
        /// <summary>
        ///<para>Target namespace:     http://www.w3.org/2000/09/xmldsig#</para>
        ///<para>Type:                 xs:base64Binary</para>
        ///<para>Occurrence:           occurs minOccurs=0 maxOccurs=unbounded</para>
        ///<para>Default value:        </para>
        ///<para>Global element:      &lt;PGPKeyPacket&gt;</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public System.Collections.Generic.IList<byte[]> PGPKeyPacket {
            get {
                if ((this.PGPKeyPacketField == null)) {
                    // First access binds a list to this element's PGPKeyPacket children, and later
                    // calls reuse it.
                    this.PGPKeyPacketField = new Xml.Schema.Linq.XSimpleList<byte[]>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, System.Xml.Linq.XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.PGPKeyPacketField;
            }
            set {
                // Null only clears the cached wrapper, with no XML change in this branch; the next
                // get rebuilds it.
                if ((value == null)) {
                    this.PGPKeyPacketField = null;
                    return;
                }
                if ((this.PGPKeyPacketField == null)) {
                    // With no wrapper yet, Initialize creates one and fills it from value;
                    // otherwise SetList replaces the existing contents.
                    this.PGPKeyPacketField = Xml.Schema.Linq.XSimpleList<byte[]>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype, value, System.Xml.Linq.XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"));
                    return;
                }
                Xml.Schema.Linq.XTypedServices.SetList(this.PGPKeyPacketField, value);
            }
        }
        
        /// <summary>
        /// Re-queried on every access, so it reflects the element's current wildcard children.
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
                return System.Xml.Linq.XName.Get("PGPDataType", "http://www.w3.org/2000/09/xmldsig#");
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
            // Both entries map to byte[] because both children are xs:base64Binary, matching the
            // property types above.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"), typeof(byte[]));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        /// <summary>
        /// Start state 1 branches: PGPKeyID leads to 2, while a leading PGPKeyPacket leads to 8.
        /// From 2, one PGPKeyPacket leads to 4, or an element in a namespace other than xmldsig
        /// (##other) leads to 5. States 4, 5 and 8 only loop on ##other elements. Example:
        /// PGPKeyID, PGPKeyPacket, then one foreign element runs 1 -&gt; 2 -&gt; 4 -&gt; 4. A
        /// further PGPKeyPacket in state 4 has no transition.
        /// </summary>
        private static void InitFSM() {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitionTable = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            transitionTable.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("PGPKeyID", "http://www.w3.org/2000/09/xmldsig#"), 2), new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"), 8)}));
            transitionTable.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("PGPKeyPacket", "http://www.w3.org/2000/09/xmldsig#"), 4), new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 5)}));
            transitionTable.Add(4, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 4)}));
            transitionTable.Add(5, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 5)}));
            transitionTable.Add(8, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                            new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 8)}));
            // Every state except the start state accepts, so empty content, which stays in 1, is
            // rejected, while a lone PGPKeyID (state 2) is accepted.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int>(new int [] {
                            2, 4, 5, 8}), transitionTable);
        }
    }
}
