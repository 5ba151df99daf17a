/*
 * Wraps a SOAP Header element as a typed LINQ to XSD object whose content is open wildcard
 * children, with no named child properties and no element dictionary. The static constructor
 * builds a one-state machine once, and GetValidationStates returns it to the runtime. The
 * IXMetaData members report the schema name and the same type manager that the explicit conversion
 * uses. Children are read through Any.
 */
namespace schemas.xmlsoap.org.soap.envelope
{
    /// <summary>
    /// Class about schema type Header
    /// </summary>
    public class HeaderType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
    {
    #region Class data
        /// <summary>
        /// Built once in the static constructor and shared by every instance.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.FSM validationStates;
    #endregion

    #region Conversion
        /// <summary>
        /// An explicit XElement to HeaderType conversion operator
        /// </summary>
        public static explicit operator HeaderType(System.Xml.Linq.XElement xe)
        {
            // A null element gives a null result; any other element is wrapped through the shared
            // type manager.
            if (xe == null)
                return null;
            else
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<HeaderType>(xe, www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
    #endregion

    #region Static constructor
        static HeaderType()
        {
            InitFSM();
        }
    #endregion

    #region Constructors
        /// <summary>
        /// Constructor for HeaderType with new XML
        /// </summary>
        public HeaderType() { }
    #endregion

    #region Wildcard accessors
        /// <summary>
        /// A generated property that represents wildcard of type xsd:anyElement.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any
        {
            // Returns the children picked by the library's default wildcard; InitFSM lets these
            // come from any namespace except the SOAP envelope namespace.
            get { return GetWildCards(Xml.Schema.Linq.WildCard.DefaultWildCard); }
        }
        #endregion

    #region Implementation of Xml.Schema.Linq.IXMetaData
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
        {
            get { return System.Xml.Linq.XName.Get("Header", "http://schemas.xmlsoap.org/soap/envelope/"); }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
        { get { return Xml.Schema.Linq.SchemaOrigin.Fragment; } }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
        { get { return www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance; } }
        #endregion

    #region XTypedElement overrides
        /// <summary>
        /// This method is provided for internal use.
        /// It clones and returns an object of HeaderType;
        /// this is more type safe than provided in base class.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone()
        {
            // Copying is delegated to XTypedServices; the result is typed as XTypedElement and
            // needs a cast back to HeaderType.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
    #endregion

    #region Validation state machine
        Xml.Schema.Linq.FSM Xml.Schema.Linq.IXMetaData.GetValidationStates()
        {
            // Returns the static machine, so every instance validates against the same table.
            return validationStates;
        }

        private static void InitFSM()
        {
            System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions> transitions = new System.Collections.Generic.Dictionary<int, Xml.Schema.Linq.Transitions>();
            
            // The only state loops on itself for each element outside the SOAP envelope namespace;
            // a child in that namespace has no transition.
            transitions.Add(1, new Xml.Schema.Linq.Transitions(new Xml.Schema.Linq.SingleTransition [] {
                new Xml.Schema.Linq.SingleTransition(new Xml.Schema.Linq.WildCard("##other", "http://schemas.xmlsoap.org/soap/envelope/"), 1), 
            }));

            // State 1 is both start and accepting, so an empty header is valid, and two children
            // from another namespace run 1→1→1 and are also accepted.
            validationStates = new Xml.Schema.Linq.FSM(1, new Xml.Schema.Linq.Set<int> (new int [] {1}), transitions);

        }
        #endregion
    }
}
