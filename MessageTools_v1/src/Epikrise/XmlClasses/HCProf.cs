/*
 * Maps the HCProf element for the XmlSerializer, with public double-underscore fields giving the
 * child elements in declaration order: Type, Position, Name, repeated Qual, Id, TypeId and
 * repeated AdditionalId. Only the additional ids also have a wrapper property.
 * AdditionalIdCollection replaces the collection and clears the cached enumerator, and
 * AdditionalIdEnumerator rebuilds that enumerator on its next read.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    /// <summary>
    /// A health care professional: a type, position, name, qualifications and identifiers.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("HCProf", IsNullable=false)]
    public class HCProf : IAdditionalIdCollectionParent
    {

        /// <summary>
        /// Holds the single enumerator handed out by AdditionalIdEnumerator. It is null until the
        /// first read and again after each assignment through AdditionalIdCollection. Because it is
        /// private, the XmlSerializer does not write it.
        /// </summary>
        private System.Collections.IEnumerator _additionalIdEnumerator;

        /// <summary>
        /// Type and Position are Kith coded values (CS and CV). Because IsNullable is false, each
        /// is left out of the XML when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Type", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Position", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Position;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Name", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string __Name;
        
        /// <summary>
        /// The field type is CVCollection, but each Qual element maps to a CV, so the
        /// qualifications are written as repeated Qual siblings.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Qual", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __QualCollection;
        
        /// <summary>
        /// Id and TypeId go together: TypeId names the scheme the Id belongs to.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Id", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string __Id;
        
        /// <summary>
        /// Nothing in this class requires Id and TypeId together, so either one can be written
        /// alone.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "TypeId", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __TypeId;
        
        /// <summary>
        /// Each AdditionalId is written as a sibling element with no wrapper, and a null collection
        /// writes none.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "AdditionalId", Type = typeof(AdditionalId), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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
                // Clearing the cache makes the next AdditionalIdEnumerator read start over the new
                // collection. Assigning __AdditionalIdCollection directly skips this and leaves
                // the old enumerator in place.
                _additionalIdEnumerator = null;
            }
        }

        /// <summary>
        /// Null when the collection is absent. Otherwise the lazily created enumerator is cached
        /// and shared until the collection is replaced.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator AdditionalIdEnumerator
        {
            get
            {
                // Callers get null here, not an empty enumerator, and must check before calling
                // MoveNext.
                if (__AdditionalIdCollection == null)
                {
                    return null;
                }
                if (_additionalIdEnumerator == null)
                {
                    // All callers share this instance and its position. After one loop reaches the
                    // end, a second loop sees no items unless it calls Reset first.
                    _additionalIdEnumerator = __AdditionalIdCollection.GetEnumerator();
                }
                return _additionalIdEnumerator;
            }
        }
    }
} 
