/*
 * Maps an institution to XML as a name, coded type, id and id type, plus lists of departments,
 * health-care persons and additional ids. Each list has a wrapper property and an enumerator
 * getter. The getter builds its enumerator lazily and caches it in its own field, so repeated
 * reads return the same enumerator and share its position. Unlike HCPerson, the setters here do
 * not clear those caches. Only the department enumerator can be rewound, through
 * ResetDeptEnumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("Inst", IsNullable=false)]
    public class Inst : IDeptCollectionParent, IHCPersonCollectionParent, IAdditionalIdCollectionParent
    {

        /// <summary>
        /// Three separate caches, one per list, so walking departments never moves the person or
        /// additional-id enumerator.
        /// </summary>
        private System.Collections.IEnumerator _deptEnumerator;
        private System.Collections.IEnumerator _hCPersonEnumerator;
        private System.Collections.IEnumerator _additionalIdEnumerator;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Name", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string __Name;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Type", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Id", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeId", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;
        
        /// <summary>
        /// Dept, HCPerson and AdditionalId items are each written as repeated elements straight
        /// inside Inst, with no wrapper element. Null lists write nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Dept", Type = typeof(Dept), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DeptCollection __DeptCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "HCPerson", Type = typeof(HCPerson), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCPersonCollection __HCPersonCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AdditionalId", Type = typeof(AdditionalId), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AdditionalIdCollection __AdditionalIdCollection;

        /// <summary>
        /// Rewinds the cached department enumerator to before its first item, per the IEnumerator
        /// contract, instead of discarding it. If DeptEnumerator has never been read, or the list
        /// was null at that time, nothing happens. Example: read DeptEnumerator and call MoveNext
        /// twice to reach the second Dept, then call this; the next MoveNext lands on the first
        /// Dept again.
        /// </summary>
        public void ResetDeptEnumerator()
        {
            if (_deptEnumerator != null)
            {
                _deptEnumerator.Reset();
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public DeptCollection DeptCollection
        {
            get
            {
                return __DeptCollection;
            }
            // Replacing the list leaves _deptEnumerator bound to the old collection. Neither this
            // setter nor ResetDeptEnumerator makes it walk the new one.
            set
            {
                __DeptCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator DeptEnumerator
        {
            get
            {
                if (__DeptCollection == null)
                {
                    return null;
                }
                // Made on the first read with a non-null list and then returned on each later
                // read, so the position carries over between callers.
                if (_deptEnumerator == null)
                {
                    _deptEnumerator = __DeptCollection.GetEnumerator();
                }
                return _deptEnumerator;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator HCPersonEnumerator
        {
            get
            {
                if (__HCPersonCollection == null)
                {
                    return null;
                }
                // Same lazy cache as DeptEnumerator, but this list has no reset method. Once the
                // enumerator has run to the end, a caller has to call Reset on it directly.
                if (_hCPersonEnumerator == null)
                {
                    _hCPersonEnumerator = __HCPersonCollection.GetEnumerator();
                }
                return _hCPersonEnumerator;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public HCPersonCollection HCPersonCollection
        {
            get
            {
                return __HCPersonCollection;
            }
            // Does not clear _hCPersonEnumerator. The same holds for the AdditionalIdCollection
            // setter below.
            set
            {
                __HCPersonCollection = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public AdditionalIdCollection AdditionalIdCollection
        {
            get
            {
                return __AdditionalIdCollection;
            }
            set
            {
                __AdditionalIdCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // A null list returns null instead of an empty enumerator, so callers check before
                // calling MoveNext.
                if (__AdditionalIdCollection == null)
                {
                    return null;
                }
                if (_additionalIdEnumerator == null)
                {
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
        }
    }
} 
