/*
 * Maps an XML Digital Signature KeyInfo element onto a typed .NET object through the
 * Xml.Schema.Linq runtime, with list properties bound to the element's children by qualified name.
 * Each of the seven named child kinds gets a lazily built list field tied to this element and one
 * name in the xmldsig namespace. A wildcard view exposes children from other namespaces, and a
 * property reads and writes the Id attribute. A static constructor fills a shared name-to-type
 * dictionary and a finite-state machine of allowed child sequences before any instance is used,
 * and the IXMetaData members hand those shared objects to the runtime. The typed lists, the
 * explicit conversion and the metadata all use the same LinqToXsdTypeManager instance.
 */
namespace www.w3.org.Item2000.Item09.xmldsig {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    /// <summary>
    /// Derives from XTypedElement for the underlying element and implements IXMetaData so the
    /// runtime can ask for its schema name, child-type map, validation states and type manager.
    /// Every list property follows one pattern: the getter creates the wrapper on first use, and
    /// the setter clears the field, builds a wrapper seeded from the given list, or reuses the
    /// existing wrapper.
    /// </summary>
    public class KeyInfoType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {

        /// <summary>
        /// Backing list for KeyName children. It stays null until the getter or a non-null set
        /// creates it, and later calls on the same instance then share it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> KeyNameField;

        /// <summary>
        /// Corresponds to the 'KeyName' child element(s).
        /// </summary>
        public IList<String> KeyName {
            get {
                // The first read creates the wrapper, so this getter never returns null, even when
                // the element has no KeyName children.
                if ((this.KeyNameField == null)) {
                    // Items are parsed and written with the built-in xs:string datatype. The XName
                    // binds the list to KeyName in the xmldsig namespace, and this literal has to
                    // match the one used in BuildElementDictionary and InitFSM.
                    this.KeyNameField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.KeyNameField;
            }
            set {
                // Assigning null only drops the cached wrapper, and the next get builds a fresh
                // one bound to the same child name.
                if ((value == null)) {
                    this.KeyNameField = null;
                }
                else {
                    if ((this.KeyNameField == null)) {
                        // When no wrapper exists yet, Initialize builds one bound to this element
                        // and seeded from the assigned list.
                        this.KeyNameField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        // An existing wrapper is kept and handed the new values through SetList.
                        // The field is not replaced, so references returned by earlier gets are
                        // still the object this property returns.
                        Xml.Schema.Linq.XTypedServices.SetList(this.KeyNameField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Backing list for KeyValue children, holding typed KeyValue wrappers rather than strings.
        /// It has the same lazy lifecycle as KeyNameField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<KeyValue> KeyValueField;

        /// <summary>
        /// Corresponds to the 'KeyValue' child element(s).
        /// </summary>
        public IList<KeyValue> KeyValue {
            get {
                if ((this.KeyValueField == null)) {
                    // Typed lists take the type manager instead of a datatype, because each child
                    // is wrapped as a KeyValue object rather than parsed as a simple value.
                    this.KeyValueField = new Xml.Schema.Linq.XTypedList<KeyValue>(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.KeyValueField;
            }
            // The setter has the same three cases as KeyName: null clears the field, a first
            // assignment calls Initialize, and later assignments go through SetList on the
            // existing wrapper.
            set {
                if ((value == null)) {
                    this.KeyValueField = null;
                }
                else {
                    if ((this.KeyValueField == null)) {
                        this.KeyValueField = Xml.Schema.Linq.XTypedList<KeyValue>.Initialize(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.KeyValueField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Backing list for RetrievalMethod children, created lazily and bound to the
        /// RetrievalMethod name in the xmldsig namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<RetrievalMethod> RetrievalMethodField;

        /// <summary>
        /// Corresponds to the 'RetrievalMethod' child element(s).
        /// </summary>
        public IList<RetrievalMethod> RetrievalMethod {
            get {
                // Built on first read with the shared type manager, like the other typed lists.
                if ((this.RetrievalMethodField == null)) {
                    this.RetrievalMethodField = new Xml.Schema.Linq.XTypedList<RetrievalMethod>(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.RetrievalMethodField;
            }
            set {
                if ((value == null)) {
                    this.RetrievalMethodField = null;
                }
                else {
                    if ((this.RetrievalMethodField == null)) {
                        this.RetrievalMethodField = Xml.Schema.Linq.XTypedList<RetrievalMethod>.Initialize(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.RetrievalMethodField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Backing list for X509Data children, following the same lazy wrapper pattern as the other
        /// typed lists.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<X509Data> X509DataField;

        /// <summary>
        /// Corresponds to the 'X509Data' child element(s).
        /// </summary>
        public IList<X509Data> X509Data {
            get {
                // The first get creates the wrapper bound to X509Data, so callers can add items
                // without assigning a list first.
                if ((this.X509DataField == null)) {
                    this.X509DataField = new Xml.Schema.Linq.XTypedList<X509Data>(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.X509DataField;
            }
            set {
                if ((value == null)) {
                    this.X509DataField = null;
                }
                else {
                    if ((this.X509DataField == null)) {
                        this.X509DataField = Xml.Schema.Linq.XTypedList<X509Data>.Initialize(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.X509DataField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Backing list for PGPData children, created on first read or first non-null assignment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<PGPData> PGPDataField;

        /// <summary>
        /// Corresponds to the 'PGPData' child element(s).
        /// </summary>
        public IList<PGPData> PGPData {
            get {
                if ((this.PGPDataField == null)) {
                    this.PGPDataField = new Xml.Schema.Linq.XTypedList<PGPData>(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.PGPDataField;
            }
            set {
                if ((value == null)) {
                    this.PGPDataField = null;
                }
                else {
                    if ((this.PGPDataField == null)) {
                        this.PGPDataField = Xml.Schema.Linq.XTypedList<PGPData>.Initialize(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.PGPDataField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Backing list for SPKIData children, created on first read or first non-null assignment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<SPKIData> SPKIDataField;

        /// <summary>
        /// Corresponds to the 'SPKIData' child element(s).
        /// </summary>
        public IList<SPKIData> SPKIData {
            get {
                if ((this.SPKIDataField == null)) {
                    this.SPKIDataField = new Xml.Schema.Linq.XTypedList<SPKIData>(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.SPKIDataField;
            }
            set {
                if ((value == null)) {
                    this.SPKIDataField = null;
                }
                else {
                    if ((this.SPKIDataField == null)) {
                        this.SPKIDataField = Xml.Schema.Linq.XTypedList<SPKIData>.Initialize(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.SPKIDataField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Backing list for MgmtData children. Like KeyNameField, it is a simple string list using
        /// xs:string rather than a typed list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XSimpleList<string> MgmtDataField;

        /// <summary>
        /// Corresponds to the 'MgmtData' child element(s).
        /// </summary>
        public IList<String> MgmtData {
            get {
                // Bound to the MgmtData name. Apart from that name, it is built the same way as
                // the KeyName list.
                if ((this.MgmtDataField == null)) {
                    this.MgmtDataField = new Xml.Schema.Linq.XSimpleList<string>(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.MgmtDataField;
            }
            set {
                if ((value == null)) {
                    this.MgmtDataField = null;
                }
                else {
                    if ((this.MgmtDataField == null)) {
                        this.MgmtDataField = Xml.Schema.Linq.XSimpleList<string>.Initialize(this, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype, value, XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(this.MgmtDataField, value);
                    }
                }
            }
        }
        #region Wildcards

        /// <summary>
        /// Corresponds to 1 or more XElements that did not match any of the child element names of this class.
        /// </summary>
        public IEnumerable<XElement> Any {
            get {
                // The result is produced by GetWildCards with the default wildcard on every read.
                // Nothing is cached in a field, and the property has no setter.
                return base.GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard);
            }
        }
        #endregion

        #region AttributeProperties

        /// <summary>
        /// Corresponds to XSD attribute 'Id'.
        /// </summary>
        public string Id {
            get {
                // The attribute name has an empty namespace, so only an unqualified Id attribute
                // is read, not one in the xmldsig namespace.
                System.Xml.Linq.XAttribute attr = base.Attribute(XName.Get("Id", ""));
                // The raw attribute is parsed with the built-in xs:ID datatype from
                // System.Xml.Schema.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                // Writing uses the same unqualified name and xs:ID datatype as the getter, so
                // reads and writes address one attribute.
                base.SetAttribute(XName.Get("Id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        #endregion

        #region IXMetaData
        /// <summary>
        /// Maps each child element's qualified name to its .NET type: string for KeyName and
        /// MgmtData, and the wrapper classes for the rest. Being static, it is built once and
        /// shared by every instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the static dictionary field itself, so every caller through IXMetaData
                // gets the object filled by BuildElementDictionary.
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Qualified schema type name KeyInfoType, using the same xmldsig namespace literal
                // as the child names.
                return XName.Get("KeyInfoType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return (Xml.Schema.Linq.SchemaOrigin)3;
            }
        }
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Same type manager instance used by the list properties and the explicit
                // conversion.
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        #endregion

        /// <summary>
        /// Explicit conversion from <see cref="System.Xml.Linq.XElement"/> to <see cref="KeyInfoType"/>.
        /// </summary>
        /// <param name="xe">Instance of <see cref="System.Xml.Linq.XElement"/> that will be converted.</param>
        /// <returns>An instance of <see cref="KeyInfoType"/>, or null when <paramref name="xe"/> is null.</returns>
        public static explicit operator KeyInfoType(XElement xe){
            // A null element converts to null, so casting a missing element never calls
            // ToXTypedElement.
            if ((xe == null)) {
                return null;
            }
            // Non-null elements are wrapped through ToXTypedElement with the shared type manager.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<KeyInfoType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Validation automaton for allowed child sequences. It is assigned once by InitFSM and
        /// returned by GetValidationStates.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
        
        /// <summary>
        /// A static constructor runs once for the type before its first use, so the dictionary and
        /// the automaton are ready before any instance or the explicit conversion needs them.
        /// </summary>
        static KeyInfoType() {
            // The dictionary has to exist before BuildElementDictionary runs, because that method
            // calls Add on it directly.
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // InitFSM does not read the dictionary; it only builds and stores validationStates.
            InitFSM();
        }

        private static void BuildElementDictionary() {
            // Each name is added with Dictionary.Add, so listing the same name twice would throw
            // ArgumentException inside the static constructor. The type would then fail with
            // TypeInitializationException on every use.
            localElementDictionary.Add(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), typeof(string));
            localElementDictionary.Add(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), typeof(KeyValue));
            localElementDictionary.Add(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), typeof(RetrievalMethod));
            localElementDictionary.Add(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), typeof(X509Data));
            localElementDictionary.Add(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), typeof(PGPData));
            localElementDictionary.Add(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), typeof(SPKIData));
            // Seven entries, one per list property. These names stay in step with the properties
            // above and with the transitions in every state of InitFSM.
            localElementDictionary.Add(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), typeof(string));
        }
        
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates() {
            // Returns the shared automaton built in the static constructor, the same object for
            // every instance.
            return validationStates;
        }

        private static void InitFSM() {
            // Keys are state numbers, and each maps to the transitions allowed out of that state.
            Dictionary<int, Xml.Schema.Linq.Transitions> transitionTable = new Dictionary<int, Xml.Schema.Linq.Transitions>();
            // State 1 is the start state. Each named child leads to its own even-numbered state,
            // from KeyName to 2 up to MgmtData to 14. A child from any namespace other than
            // xmldsig leads to 16 through the ##other wildcard.
            transitionTable.Add(1, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            // States 2 through 16 repeat exactly the transitions of state 1. After the first
            // child, any of the eight choices may follow in any order and any number of times.
            transitionTable.Add(2, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            transitionTable.Add(4, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            transitionTable.Add(6, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            transitionTable.Add(8, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            transitionTable.Add(10, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            transitionTable.Add(12, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            transitionTable.Add(14, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            // State 16, reached by a foreign-namespace child, also allows any named child or
            // another foreign one next.
            transitionTable.Add(16, new Xml.Schema.Linq.Transitions(
                new Xml.Schema.Linq.SingleTransition[] {
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyName", "http://www.w3.org/2000/09/xmldsig#"), 2),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#"), 4),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#"), 6),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("X509Data", "http://www.w3.org/2000/09/xmldsig#"), 8),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("PGPData", "http://www.w3.org/2000/09/xmldsig#"), 10),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("SPKIData", "http://www.w3.org/2000/09/xmldsig#"), 12),
                    new Xml.Schema.Linq.SingleTransition(XName.Get("MgmtData", "http://www.w3.org/2000/09/xmldsig#"), 14),
                    new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 16)}));
            // The start state is 1, and the accepted set holds every state from 2 to 16 but not 1,
            // so a sequence has to contain at least one child to end accepted. For example,
            // KeyName, X509Data, KeyName moves 1 to 2 to 8 to 2 and ends in accepted state 2,
            // while an element with no children stays in state 1.
            validationStates = new Xml.Schema.Linq.FSM(
                1, new Xml.Schema.Linq.Set<int>(new int[] {2, 4, 6, 8, 10, 12, 14, 16}), transitionTable);
        }

        /// <summary>
        /// Creates a deep copy of this element.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The copy comes from the runtime's CloneXTypedElement and is returned as the base
            // XTypedElement type, so callers cast it back to KeyInfoType.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    }
}
