/*
 * Wraps the XML-signature TransformsType element, whose content is a sequence of Transform child
 * elements, as a typed LINQ to XSD object. The Transform property exposes those children as a
 * typed list that is created on first use and cached in TransformField. Unlike DigestMethodType
 * and TransformType, validation uses a content model and not a state machine. That model is a
 * sequence holding the single named Transform entity. The static constructor builds it after the
 * dictionary that maps the Transform element name to the Transform class.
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
    public class TransformsType : XTypedElement, IXMetaData
    {
        #region Constructors
        #region Public Constructors
        public TransformsType()
        {
        }

        #endregion // Public Constructors
        #endregion // Constructors

        #region Public Properties
        public IList<Transform> Transform
        {
            get
            {
                // Created on the first read, bound to this element, and given the shared type
                // manager, so each Transform child in the xmldsig namespace appears as a Transform
                // object.
                if (TransformField == null)
                {
                    TransformField = new XTypedList<Transform>(this,
                        LinqToXsdTypeManager.Instance,
                        XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return TransformField;
            }
            set
            {
                // Assigning null only drops the cached list; the next read creates a fresh one.
                if (value == null)
                {
                    TransformField = null;
                    return;
                }

                // With no cached list, Initialize builds one from the given values; otherwise the
                // existing list is reused and receives the new values through SetList.
                if (TransformField == null)
                {
                    TransformField = XTypedList<Transform>.Initialize(this,
                        LinqToXsdTypeManager.Instance, value,
                        XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                }
                else
                {
                    XTypedServices.SetList(TransformField, value);
                }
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
            get { return XName.Get("TransformsType", "http://www.w3.org/2000/09/xmldsig#"); }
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
        public static explicit operator TransformsType(XElement xe)
        {
            // A null element gives null instead of a wrapper, so casting an absent child yields
            // null.
            if (xe == null)
                return null;

            TransformsType e = XTypedServices.ToXTypedElement<TransformsType>(xe,
                LinqToXsdTypeManager.Instance);
            return e;
        }


        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<TransformsType>(this);
        }



        #endregion // Public Methods

        #region Private Methods
        private static void BuildElementDictionary()
        {
            // Maps the Transform element name to the Transform class, so the type manager knows
            // which typed class to create for that child.
            localElementDictionary.Add(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"),
                typeof(Transform));

        }

        /// <summary>
        /// Hands LINQ to XSD the sequence model built in the static constructor, which this type
        /// uses in place of a validation state machine.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }

        #endregion // Private Methods

        #endregion // Methods

        #region Fields

        #region Private Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Transform> TransformField;
        #endregion // Private Fields

        #endregion // Fields

        #region Nested Stuff
        static TransformsType()
        {
            // The dictionary must be allocated before BuildElementDictionary adds to it, or that
            // call would throw a NullReferenceException.
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence names only the Transform element in the xmldsig namespace, so that is
            // the one child element this content model describes.
            contentModel = new SequenceContentModelEntity
            (
                new NamedContentModelEntity(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"))
            );
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        #endregion
    }
}
