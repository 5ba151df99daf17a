/*
 * Maps a diagnosis to XML as a CV concept followed by any number of Modifier elements.
 * XmlSerializer reads and writes only the public double-underscore fields. The XmlIgnore
 * properties wrap the modifier list and hand out an enumerator that is cached in a private field
 * between reads.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("Diagnosis", IsNullable=false)]
    public class Diagnosis : IModifierCollectionParent
    {

        /// <summary>
        /// Passed by ref from ModifierEnum, so CollectionHelper can fill this cache on one read and
        /// find it on the next.
        /// </summary>
        private System.Collections.IEnumerator _modifierEnum;

        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Concept", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Concept;
        
        /// <summary>
        /// Items are written as repeated Modifier elements directly inside Diagnosis, with no
        /// wrapper. A null list is left out, since IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Modifier", Type = typeof(Modifier), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ModifierCollection __ModifierCollection;
        
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator ModifierEnum
        {
            get
            {
                return CollectionHelper.GetEnumerator(this.ModifierCollection, ref _modifierEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ModifierCollection ModifierCollection
        {
            get
            {
                return __ModifierCollection;
            }
            set
            {
                __ModifierCollection = value;
            }
        }
    }
} 
