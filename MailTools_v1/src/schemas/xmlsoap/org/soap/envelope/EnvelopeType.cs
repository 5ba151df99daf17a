/*
 * Wraps a SOAP Envelope element as a typed LINQ to XSD object, with named properties that read and
 * write its Header and Body children. The static constructor fills two shared tables once for the
 * type: a map from child element names to their typed classes, and a state machine that describes
 * which sequences of children are allowed. The IXMetaData members hand these tables, the schema
 * name and the type manager to the LINQ to XSD runtime.
 */
namespace schemas.xmlsoap.org.soap.envelope
{
    /// <summary>
    /// Class about schema type Envelope
    /// </summary>
    public class EnvelopeType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
    #region Class data
        /// <summary>
        /// Shared by all instances; maps the namespace-qualified Header and Body names to the
        /// classes used to type those children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;

        /// <summary>
        /// Shared state machine of allowed child sequences, built once by InitFSM and returned by
        /// GetValidationStates.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
    #endregion

    #region Conversion
        /// <summary>
        /// An explicit XElement to EnvelopeType conversion operator
        /// </summary>
        public static explicit operator EnvelopeType(System.Xml.Linq.XElement xe)
        {
            // A null element gives a null result without reaching the typed conversion, which
            // passes the same type manager that TypeManager reports.
            if (xe == null)
                return null;
            else
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<EnvelopeType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
    #endregion

    #region Static constructor
        static EnvelopeType()
        {
            // The dictionary must exist before BuildElementDictionary adds to it, so this
            // assignment has to come first.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
    #endregion

    #region Constructors
        /// <summary>
        /// Constructor for EnvelopeType with new XML
        /// </summary>
        public EnvelopeType() { }
    #endregion

    #region Local element accessors
        /// <summary>
        /// A generated property.
        /// </summary>
        /// <value></value>
        public Header Header
        {
            get
            {
                // Looks up the child by the same SOAP envelope qualified name that is registered
                // in BuildElementDictionary and used as a transition in InitFSM.
                System.Xml.Linq.XElement xe = Element(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"));
                return (Header)xe;
            }
            set
            {
                // Writes the child under the same qualified name that the getter reads.
                SetElement(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"), value);
            }
        }

        /// <summary>
        /// A generated property.
        /// </summary>
        /// <value></value>
        public Body Body
        {
            get
            {
                System.Xml.Linq.XElement xe = Element(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"));
                return (Body)xe;
            }
            set
            {
                SetElement(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), value);
            }
        }

        /// <summary>
        /// A generated property that represents wildcard of type xsd:anyElement.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any
        {
            // Returns the children selected by the library's default wildcard; InitFSM allows such
            // elements only after Body, and only from namespaces other than the SOAP envelope
            // namespace.
            get { return GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard); }
        }
        #endregion

    #region Implementation of Xml.Schema.Linq.IXMetaData
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>
            Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
        { get { return localElementDictionary; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get { return System.Xml.Linq.XName.Get("Envelope", "http://schemas.xmlsoap.org/soap/envelope/"); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        { get { return Xml.Schema.Linq.SchemaOrigin.Fragment; } }

        /// <summary>
        /// This is the same type manager instance that the explicit conversion operator passes to
        /// ToXTypedElement.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        { get { return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance; } }
        #endregion

    #region XTypedElement overrides
        /// <summary>
        /// This method is provided for internal use.
        /// It clones and returns an object of EnvelopeType;
        /// this is more type safe than provided in base class.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Copying is delegated to XTypedServices; the return type is the base XTypedElement,
            // so callers cast the result back to EnvelopeType.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    #endregion

    #region Element dictionary builder
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(Header));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), typeof(Body));
        }
    #endregion

    #region Validation state machine
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates()
        {
            return validationStates;
        }

        private static void InitFSM()
        {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitions = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            
            // From start state 1 the first child may be Header, which leads to state 2, or Body,
            // which leads to state 4; any other first child has no transition.
            transitions.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"), 2), 
                new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), 4), 
            }));
            // After Header only Body may follow, so Header appears at most once and never after
            // Body.
            transitions.Add(2, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                new Xml.Schema.Linq.SingleTransition(System.Xml.Linq.XName.Get("Body", "http://schemas.xmlsoap.org/soap/envelope/"), 4), 
            }));
            // State 4 loops on each element from a namespace other than the SOAP envelope
            // namespace, so any number of such elements may follow Body.
            transitions.Add(4, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://schemas.xmlsoap.org/soap/envelope/"), 4), 
            }));

            // The start state is 1 and only state 4 accepts, so Body is required: Header, Body,
            // x:Item runs 1→2→4→4 and is accepted, while Header alone stops in 2 and is rejected.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int> (new int [] {4}), transitions);

        }
        #endregion
    }
}
