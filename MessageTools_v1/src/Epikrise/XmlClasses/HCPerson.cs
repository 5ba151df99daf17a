/*
 * Maps a health-care person to XML as a name, an id, a coded TypeId and any number of AdditionalId
 * elements. The AdditionalIdCollection property and the AdditionalIdEnumerator getter share one
 * cached enumerator. The setter clears that cache, so enumeration starts over on whatever list was
 * last assigned.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("HCPerson", IsNullable=false)]
    public class HCPerson : IAdditionalIdCollectionParent
    {

        /// <summary>
        /// Null means the enumerator has not been created yet or was discarded by the setter. The
        /// next AdditionalIdEnumerator read with a non-null list fills it.
        /// </summary>
        private System.Collections.IEnumerator _additionalIdEnumerator;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Name", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Id", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeId", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;
        
        /// <summary>
        /// Each AdditionalId is written as its own repeated element inside HCPerson. A null list
        /// writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AdditionalId", Type = typeof(AdditionalId), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AdditionalIdCollection __AdditionalIdCollection;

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
                // Drops the enumerator over the old list, so the next AdditionalIdEnumerator read
                // builds one over the value just set instead of walking the replaced collection.
                // Setting null also clears it, and the getter then returns null.
                _additionalIdEnumerator = null;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // A missing list gives null, not an empty enumerator, so callers must check before
                // calling MoveNext.
                if (__AdditionalIdCollection == null)
                {
                    return null;
                }
                if (_additionalIdEnumerator == null)
                {
                    // Made only on the first call after the collection is set, so later reads
                    // continue from where the last caller stopped.
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
        }
    }
} 
