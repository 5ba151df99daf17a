/*
 * Serializes a diagnosis as a concept of type CV and a flat list of Modifier elements.
 * ModifierCollection gives typed access to the list for IModifierCollectionParent users.
 * ModifierEnum passes that list and a private cache field to CollectionHelper to get an
 * enumerator.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Diagnosis", IsNullable = false)]
    [System.SerializableAttribute()]
    public class Diagnosis : IModifierCollectionParent
    {

        private System.Collections.IEnumerator _modifierEnum;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "Concept", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CV __Concept;

        /// <summary>
        /// Each Modifier entry is written as its own element directly under Diagnosis, with no
        /// wrapper element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(Modifier), ElementName = "Modifier", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public ModifierCollection __ModifierCollection;

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator ModifierEnum
        {
            get
            {
                // Goes through the ModifierCollection property, so it sees exactly what the
                // property returns, which here is the raw field.
                return CollectionHelper.GetEnumerator(this.ModifierCollection, ref _modifierEnum);
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
        public ModifierCollection ModifierCollection
        {
            get { return __ModifierCollection; }
            // Writing here changes the serialized list directly, so the next serialization emits
            // the new Modifier elements.
            set { __ModifierCollection = value; }
        }
    }
}
