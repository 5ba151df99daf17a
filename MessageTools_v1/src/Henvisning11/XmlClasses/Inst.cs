/*
 * Serializes an institution: a name, an Id string, a TypeId of type CS and three flat lists,
 * AdditionalId, HCPerson and Dept, each written as a run of repeated elements. For each list the
 * class offers a typed property and an enumerator property with its own private cache field, and
 * each of the three list setters clears its matching cache field. An enumerator is therefore
 * created from the list present at the first read after the list was last set through the
 * property. That one instance is returned until the next such set.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Inst", IsNullable = false)]
    [System.SerializableAttribute()]
    public class Inst : IDeptCollectionParent, IHCPersonCollectionParent, IAdditionalIdCollectionParent
    {

        /// <summary>
        /// Private like the other two cache fields, so XmlSerializer leaves all three out of the
        /// XML.
        /// </summary>
        private System.Collections.IEnumerator _deptEnumerator;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __Name;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __Id;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "TypeId", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __TypeId;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(AdditionalId), ElementName = "AdditionalId", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public AdditionalIdCollection __AdditionalIdCollection;

        /// <summary>
        /// Persons and departments are kept as separate lists, each written as its own run of
        /// HCPerson or Dept elements.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(HCPerson), ElementName = "HCPerson", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public HCPersonCollection __HCPersonCollection;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Dept), ElementName = "Dept", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public DeptCollection __DeptCollection;

        [System.Xml.Serialization.XmlIgnore()]
        public DeptCollection DeptCollection
        {
            get { return __DeptCollection; }
            // Replacing the list starts a new _deptEnumerator.
            set { __DeptCollection = value; _deptEnumerator = null; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator DeptEnumerator
        {
            get
            {
                // No departments gives null and stores nothing, so once a list appears the next
                // read builds an enumerator for it.
                if (__DeptCollection == null)
                    return null;

                if (_deptEnumerator == null)
                {
                    _deptEnumerator = __DeptCollection.GetEnumerator();
                }

                // Example: with two departments, a caller that reads this, calls MoveNext twice
                // and reads it again gets the same enumerator, still positioned on the second
                // department.
                return _deptEnumerator;
            }
        }
        /// <summary>
        /// Declared between the other members, but it serves only HCPersonEnumerator and is cleared
        /// by the HCPersonCollection setter.
        /// </summary>
        private System.Collections.IEnumerator _hCPersonEnumerator;

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator HCPersonEnumerator
        {
            get
            {
                if (__HCPersonCollection == null)
                    return null;

                if (_hCPersonEnumerator == null)
                {
                    // Built once per list, at its first read.
                    _hCPersonEnumerator = __HCPersonCollection.GetEnumerator();
                }

                // Same sharing rule as DeptEnumerator: the position is kept across reads.
                return _hCPersonEnumerator;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public HCPersonCollection HCPersonCollection
        {
            get { return __HCPersonCollection; }
            // Clearing the cache here makes the next HCPersonEnumerator read start at the
            // beginning of the new list.
            set { __HCPersonCollection = value; _hCPersonEnumerator = null; }
        }

        /// <summary>
        /// Cache for AdditionalIdEnumerator. Null means the next read builds a new enumerator from
        /// __AdditionalIdCollection.
        /// </summary>
        private System.Collections.IEnumerator _additionalIdEnumerator;

        [System.Xml.Serialization.XmlIgnore()]
        public AdditionalIdCollection AdditionalIdCollection
        {
            get { return __AdditionalIdCollection; }
            set { __AdditionalIdCollection = value; _additionalIdEnumerator = null; }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // Checked before the cache, so a null list never produces or stores an enumerator.
                if (__AdditionalIdCollection == null)
                    return null;

                if (_additionalIdEnumerator == null)
                {
                    // Created once. Later reads return this instance until the list is
                    // replaced.
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }

                return _additionalIdEnumerator;
            }
        }
    }
}
