/*
 * Wraps an XML-signature TransformType element as a typed LINQ to XSD object. Algorithm maps to an
 * unqualified anyURI attribute, XPath maps to a list of string child elements named XPath in the
 * xmldsig namespace, and Any maps to wildcard children. The static constructor first fills a
 * dictionary that records XPath children as strings and then builds the validation machine. That
 * machine allows XPath elements and foreign-namespace elements in any order and number. The
 * explicit conversion from XElement and Clone both go through the shared type manager.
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
    public class TransformType : XTypedElement, IXMetaData
    {
        #region Constructors
        #region Public Constructors
        public TransformType()
        {
        }

        #endregion // Public Constructors
        #endregion // Constructors

        #region Public Properties
        public IEnumerable<XElement> Any
        {
            get { return GetWildCards(WildCard.DefaultWildCard); }
        }

        public IList<string> XPath
        {
            get
            {
                // The list is created on the first read and cached, and it is bound to this
                // element and to the XPath element name in the xmldsig namespace.
                if (XPathField == null)
                {
                    XPathField = new XSimpleList<string>(this,
                        XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype,
                        XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return XPathField;
            }
            set
            {
                // Assigning null only clears the cached list; the next read creates a new one.
                if (value == null)
                {
                    XPathField = null;
                    return;
                }

                // With no cached list, Initialize builds one from the given values; otherwise the
                // existing list is kept and receives the new values through SetList.
                if (XPathField == null)
                {
                    XPathField = XSimpleList<string>.Initialize(this,
                        XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype, value,
                        XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    XTypedServices.SetList(XPathField, value);
                }
            }
        }
        public Uri Algorithm
        {
            get
            {
                XAttribute attr = Attribute(XName.Get("Algorithm", ""));
                return XTypedServices.ParseValue<Uri>(attr,
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("Algorithm", ""), value,
                    XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }
        #endregion // Public Properties

        #region Implemented Interfaces

        #region IXMetaData
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get { return localElementDictionary; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get { return XName.Get("TransformType", "http://www.w3.org/2000/09/xmldsig#"); }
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
        public static explicit operator TransformType(XElement xe)
        {
            // A null element gives null instead of a wrapper, so casting an absent child yields
            // null.
            if (xe == null)
                return null;

            TransformType e = XTypedServices.ToXTypedElement<TransformType>(xe,
                LinqToXsdTypeManager.Instance);
            return e;
        }


        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<TransformType>(this);
        }



        #endregion // Public Methods

        #region Private Methods
        private static void BuildElementDictionary()
        {
            // Mapping XPath to string tells the type manager that XPath children hold simple
            // string values and are not typed elements.
            localElementDictionary.Add(XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"),
                typeof(string));

        }

        FSM IXMetaData.GetValidationStates()
        {
            return validationStates;
        }

        #endregion // Private Methods

        #endregion // Methods

        #region Fields

        #region Private Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<string> XPathField;
        #endregion // Private Fields

        #endregion // Fields

        #region Nested Stuff
        static TransformType()
        {
            // The dictionary must exist before BuildElementDictionary adds to it, or that call
            // would throw a NullReferenceException; InitFSM follows, so both statics are ready
            // before first use.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            InitFSM();
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static FSM validationStates;

        static private void InitFSM()
        {
            Dictionary<int, Transitions> states = new Dictionary<int, Transitions>();
            // From state 1, an XPath element or any element outside the xmldsig namespace returns
            // to state 1, and state 1 is also final. Empty content therefore passes, and so does
            // XPath, a foreign element, then XPath again; any other xmldsig element, such as a
            // Transform, has no transition.
            states.Add(1, new Transitions(
                new SingleTransition(XName.Get("XPath", "http://www.w3.org/2000/09/xmldsig#"), 1),
                new SingleTransition(new WildCard("##other", "http://www.w3.org/2000/09/xmldsig#"), 1)));

            validationStates = new FSM(1, new Set<int>(1), states);

        }

        #endregion
    }
}
