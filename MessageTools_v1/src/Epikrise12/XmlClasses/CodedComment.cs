/*
 * CodedComment pairs a coded Concept (a CV) with zero or more Modifier entries for XmlSerializer.
 * The public fields are what get written. ModifierCollection is an unserialized property over the
 * same list, and ModifierEnum walks it through CollectionHelper, which keeps enumerator state in a
 * private field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="CodedComment", IsNullable=false)]
    public class CodedComment : IModifierCollectionParent {
        
        /// <summary>
        /// Not written to XML, being private. It is passed by ref so CollectionHelper.GetEnumerator
        /// can keep an enumerator here across reads of ModifierEnum.
        /// </summary>
        private System.Collections.IEnumerator _modifierEnum;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Concept", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Concept;

        /// <summary>
        /// Each Modifier becomes its own Modifier element directly under CodedComment, with no
        /// wrapping element. A null list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Modifier), ElementName="Modifier", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ModifierCollection __ModifierCollection;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator ModifierEnum {
            get {
                // Goes through the ModifierCollection property, so the list set through that
                // property is the one enumerated.
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.ModifierCollection, ref this._modifierEnum);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ModifierCollection ModifierCollection {
            get {
                return this.__ModifierCollection;
            }
            set {
                this.__ModifierCollection = value;
            }
        }
    }
}
