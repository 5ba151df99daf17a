/*
 * Wraps an XElement as the ActionBinding.type complex type, exposing its child elements and
 * attributes as typed properties that read and write the underlying XML through the XTypedElement
 * base. The static constructor runs once per type and fills two shared structures: a map from each
 * local child element name to its CLR type, and a state machine giving the allowed order of
 * children. The IXMetaData members hand both to the LINQ to XSD runtime. An instance comes from
 * the default constructor or from casting an existing XElement. The ChannelId list view is built
 * lazily and cached per instance.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Xml.Linq;
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///A class representing the ActionBinding.type complex type.</summary>
    /// <schema>
    /// <targetNamespace>http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd</targetNamespace>
    /// <elementFormDefault>qualified</elementFormDefault>
    /// <attributeFormDefault>unqualified</attributeFormDefault>
    /// </schema>
    public class ActionBindingtype : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list view over the repeated ChannelId children; stays null until the ChannelId
        /// getter or setter first needs it, and goes back to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private XSimpleList<string> ChannelIdField;
        
        /// <summary>
        /// Shared by all instances and filled once by BuildElementDictionary; returned through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared automaton built once by InitFSM and returned by IXMetaData.GetValidationStates.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static FSM validationStates;
        
        /// <summary>
        ///Cast a code&lt;see cref="XElement"/&gt; instance to an instance of code&lt;see cref="ActionBindingtype"/&gt; class.</summary>
        /// <param name="xe">code&lt;see cref="XElement"/&gt; instance to cast to code&lt;see cref="ActionBindingtype"/&gt; class.</param>
        /// <returns> code&lt;see cref="ActionBindingtype"/&gt; class instance.</returns>
        public static explicit operator ActionBindingtype(XElement xe) {
            // A null element gives a null wrapper rather than a call into the runtime.
            if ((xe == null)) {
                return null;
            }
            // Passing the type manager lets the runtime wrap the element as this class.
            return XTypedServices.ToXTypedElement<ActionBindingtype>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Static constructor for class code&lt;see cref="ActionBindingtype"/&gt; 
        ///</summary>
        static ActionBindingtype() {
            // The dictionary must exist before BuildElementDictionary adds to it, so this
            // assignment has to come first.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        
        /// <summary>
        ///Default constructor for class code&lt;see cref="ActionBindingtype"/&gt; .</summary>
        public ActionBindingtype() {
        }
        
        /// <summary>
        ///Property representing code&lt;BusinessTransactionCharacteristics /&gt; element.</summary>
        public BusinessTransactionCharacteristics BusinessTransactionCharacteristics {
            get {
                // Finds the child with this name in the cpp-cpa namespace and casts it to the
                // generated wrapper type.
                XElement value= Element(XName.Get("BusinessTransactionCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((BusinessTransactionCharacteristics)(value));
            }
            set {
                // Writes the child through the base class under the same qualified name that the
                // getter reads.
                SetElement(XName.Get("BusinessTransactionCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Property representing code&lt;ActionContext/&gt; element.</summary>
        public ActionContext ActionContext {
            get {
                XElement value= Element(XName.Get("ActionContext", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return ((ActionContext)(value));
            }
            set {
                SetElement(XName.Get("ActionContext", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <summary>
        ///Property representing code&lt;ChannelId/&gt; element.</summary>
        public System.Collections.Generic.IList<string> ChannelId {
            get {
                if ((ChannelIdField == null)) {
                    // On first read the list is bound to this element and the ChannelId name and
                    // converts values as xs:string. Later reads return the same cached object.
                    ChannelIdField = new XSimpleList<string>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, XName.Get("ChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return ChannelIdField;
            }
            set {
                // Assigning null only clears the cached field and makes no call on the XML, so the
                // next read builds a fresh list.
                if ((value == null)) {
                    ChannelIdField = null;
                    return;
                }
                if ((ChannelIdField == null)) {
                    // With no cached list yet, Initialize builds one from the supplied values.
                    ChannelIdField = XSimpleList<string>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value, XName.Get("ChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    return;
                }
                // An existing cached list has its contents replaced by the new values instead of
                // being recreated.
                XTypedServices.SetList(ChannelIdField, value);
            }
        }
        
        /// <summary>
        ///Get all wildcard elements from other namespaces.</summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any {
            get {
                // Returns the children matched by the default wildcard, which correspond to the
                // "##other" transitions in InitFSM.
                return this.GetWildCards(WildCard.DefaultWildCard);
            }
        }
        
        /// <summary>
        ///Property representing code&lt;xs:attribute name="id" type="xs:ID" /&gt; attribute.</summary>
        public string id {
            get {
                XAttribute value= Attribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Parsed with the xs:ID datatype. The setter below uses the same datatype, so
                // reads and writes convert values the same way.
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set {
                SetAttribute(XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        ///Property representing code&lt;xs:attribute name="action" type="xs:string" /&gt; attribute.</summary>
        public string action {
            get {
                XAttribute value= Attribute(XName.Get("action", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The action attribute is a plain xs:string and is read and written under the
                // cpp-cpa namespace, like id and packageId.
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                SetAttribute(XName.Get("action", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        ///Property representing code&lt;xs:attribute name="packageId" type="xs:IDREF" /&gt; attribute.</summary>
        public string packageId {
            get {
                XAttribute value= Attribute(XName.Get("packageId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Uses the xs:IDREF datatype, so the value is meant to name the id of another
                // element in the document.
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set {
                SetAttribute(XName.Get("packageId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }
        
        /// <summary>
        ///Property representing code&lt;xs:attribute name="href" type="xs:anyURI" /&gt; attribute.</summary>
        public Uri href {
            get {
                // Unlike id, action and packageId, this attribute and type are looked up in the
                // XLink namespace.
                XAttribute value= Attribute(XName.Get("href", "http://www.w3.org/1999/xlink"));
                // Parsed as xs:anyURI into a System.Uri.
                return XTypedServices.ParseValue<System.Uri>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set {
                SetAttribute(XName.Get("href", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        
        /// <summary>
        ///Property representing code&lt;xs:attribute name="type" type="xs:NMTOKEN" /&gt; attribute.</summary>
        public string type {
            get {
                XAttribute value= Attribute(XName.Get("type", "http://www.w3.org/1999/xlink"));
                // Parsed as xs:NMTOKEN, stored under the XLink namespace.
                return XTypedServices.ParseValue<string>(value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set {
                SetAttribute(XName.Get("type", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                // The schema type name reported to the runtime, which keeps the dot in
                // "ActionBinding.type" that the class name drops.
                return XName.Get("ActionBinding.type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Creates a deep copy of the current code&lt;see cref="ActionBindingtype"/&gt; object.</summary>
        /// <returns> A deep copy of the current code&lt;see cref="ActionBindingtype"/&gt; object.</returns>
        public override XTypedElement Clone() {
            // The runtime performs the deep copy, typed as this class.
            return XTypedServices.CloneXTypedElement<ActionBindingtype>(this);
        }
        
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("BusinessTransactionCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(BusinessTransactionCharacteristics));
            localElementDictionary.Add(XName.Get("ActionContext", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ActionContext));
            // ChannelId maps to string because it is a simple-typed element; the other two entries
            // map to their generated classes.
            localElementDictionary.Add(XName.Get("ChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(string));
        }
        
        FSM IXMetaData.GetValidationStates() {
            return validationStates;
        }
        
        private static void InitFSM() {
            // State 1 is the start. BusinessTransactionCharacteristics is required first.
            // ActionContext is optional before ChannelId. At least one ChannelId must follow, and
            // foreign-namespace elements may come only after the last ChannelId. Example:
            // BusinessTransactionCharacteristics, ActionContext, ChannelId, ChannelId, then a
            // foreign element runs 1→2→4→6→6→7.
            Dictionary<int, Transitions> dict = new Dictionary<int, global::Xml.Schema.Linq.Transitions>();
            dict.Add(1, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("BusinessTransactionCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 2)}));
            dict.Add(2, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("ActionContext", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 4),
                        new SingleTransition(XName.Get("ChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 6)}));
            dict.Add(4, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("ChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 6)}));
            // State 6 loops on further ChannelId elements or moves to 7 on the first element from
            // another namespace.
            dict.Add(6, new Transitions(new SingleTransition[] {
                        new SingleTransition(XName.Get("ChannelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 6),
                        new SingleTransition(new WildCard("##other", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 7)}));
            // State 7 has no ChannelId transition, so a ChannelId after a wildcard element is
            // rejected.
            dict.Add(7, new Transitions(new SingleTransition[] {
                        new SingleTransition(new WildCard("##other", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), 7)}));
            // States 6 and 7 are the only accepting states. A sequence that stops at state 2 or 4,
            // such as BusinessTransactionCharacteristics alone, is therefore incomplete.
            validationStates = new FSM(1, new Set<int>(new int[] {
                            6,
                            7}), dict);
        }
    }
}
