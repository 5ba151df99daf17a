/*
 * Wraps an XML-signature DigestMethodType element in a typed LINQ to XSD object. Algorithm reads
 * and writes an unqualified attribute as an anyURI, and Any exposes the child elements that match
 * the default wildcard. An XElement becomes an instance through the explicit conversion, which
 * passes it to the shared type manager, and Clone copies an instance the same way. Validation uses
 * a finite-state machine built once in the static constructor, which accepts any number of child
 * elements from namespaces other than the xmldsig one.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Diagnostics;
using Xml.Schema.Linq;
using System.Xml.Schema;
using www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;

namespace www.w3.org.Item2000.Item09.xmldsig
{
    public class DigestMethodType : XTypedElement, IXMetaData
    {
        #region Constructors
        #region Public Constructors
        public DigestMethodType()
        {
        }

        #endregion // Public Constructors
        #endregion // Constructors

        #region Public Properties
        public IEnumerable<XElement> Any
        {
            get { return GetWildCards(WildCard.DefaultWildCard); }
        }

        public Uri Algorithm
        {
            get
            {
                // The attribute name has an empty namespace, so an Algorithm attribute carrying a
                // namespace prefix is not matched; when the attribute is absent, Attribute yields
                // null and that null goes to ParseValue.
                XAttribute attr = Attribute(XName.Get("Algorithm", ""));
                return XTypedServices.ParseValue<Uri>(attr,
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                // Uses the same empty-namespace name and anyURI datatype as the getter, so a value
                // written here reads back through it.
                SetAttribute(XName.Get("Algorithm", ""), value,
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        #endregion // Public Properties

        #region Implemented Interfaces

        #region IXMetaData
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("DigestMethodType", "http://www.w3.org/2000/09/xmldsig#"); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get { return SchemaOrigin.Fragment; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get { return LinqToXsdTypeManager.Instance; }
        }
        #endregion // IXMetaData

        #endregion // Implemented Interfaces

        #region Methods

        #region Public Methods
        public static explicit operator DigestMethodType(XElement xe)
        {
            // A null element gives null instead of a wrapper, so casting a missing child such as
            // (DigestMethodType)parent.Element(name) yields null.
            if (xe == null)
                return null;

            DigestMethodType e = XTypedServices.ToXTypedElement<DigestMethodType>(xe,
                LinqToXsdTypeManager.Instance);
            return e;
        }


        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<DigestMethodType>(this);
        }



        #endregion // Public Methods

        #region Private Methods
        FSM IXMetaData.GetValidationStates()
        {
            return validationStates;
        }

        #endregion // Private Methods

        #endregion // Methods

        #region Nested Stuff
        /// <summary>
        /// Runs once before the type is first used, so validationStates is set before any
        /// GetValidationStates call.
        /// </summary>
        static DigestMethodType()
        {
            InitFSM();
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;

        static private void InitFSM()
        {
            Dictionary<int, Transitions> states = new Dictionary<int, Transitions>();
            // State 1 loops to itself on any element outside the xmldsig namespace, and it is both
            // the start and the final state, so zero or more such elements pass while any
            // xmldsig-namespace child has no transition.
            states.Add(1, new Transitions(
                new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 1)));

            validationStates = new FSM(1, new Set<int>(1), states);

        }

        #endregion
    }
}
