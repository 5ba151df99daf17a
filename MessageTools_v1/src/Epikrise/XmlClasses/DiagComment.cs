/*
 * Maps a diagnosis comment to XML for XmlSerializer as one CV concept plus a list of Modifier
 * elements. The public double-underscore fields carry the XML mapping. The XmlIgnore properties
 * give the same data a plain API and a cached enumerator without being serialized a second time.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Collections;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("DiagComment", IsNullable=false)]
    public class DiagComment : IModifierCollectionParent
    {

        /// <summary>
        /// Cache behind ModifierEnum. It is passed by ref to CollectionHelper, so the helper can
        /// create the enumerator and store it here for later reads.
        /// </summary>
        private System.Collections.IEnumerator _modifierEnum;
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Concept", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Concept;
        
        /// <summary>
        /// Each Modifier in the collection is written as its own repeated Modifier element with no
        /// wrapper element. Because IsNullable is false, a null collection writes no element at all
        /// rather than an xsi:nil one.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Modifier", Type = typeof(Modifier), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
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
