/*
 * Maps the CodedDescr element with the same shape as CodedComment: a CV Concept followed by zero
 * or more Modifier elements. The modifiers can be reached as a list through ModifierCollection,
 * which satisfies IModifierCollectionParent, or step by step through ModifierEnum.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System.Collections;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="CodedDescr", IsNullable=false)]
    [System.Serializable()]
    public class CodedDescr : IModifierCollectionParent
    {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Concept", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Concept;
        /// <summary>
        /// The modifiers are written as repeated Modifier elements with no enclosing element. A
        /// null list produces none, and a missing list reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Modifier), ElementName="Modifier", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ModifierCollection __ModifierCollection;
        /// <summary>
        /// The helper can fill this field through the ref argument below.
        /// </summary>
        private IEnumerator _modifierEnum;
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator ModifierEnum
        {
            get
            {
                // Passes the property value and the cached field to Tools.CollectionHelper, which
                // alone decides whether a stored enumerator is reused.
                return Tools.CollectionHelper.GetEnumerator(ModifierCollection, ref _modifierEnum);
            }
        }

        /// <summary>
        /// Kept out of serialization by XmlIgnore, because the field already carries the data.
        /// Assigning a new list here does not reset _modifierEnum.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ModifierCollection ModifierCollection
        {
            get
            {
                return __ModifierCollection;
            }
            set
            {
                this.__ModifierCollection = value;
            }
        }
    }
}
