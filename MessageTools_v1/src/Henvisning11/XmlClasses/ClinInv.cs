/*
 * Serializes a clinical investigation as an Id of type CV and a flat list of Spec elements of the
 * same type. SpecEnum gives code an enumerator over that list, and XmlSerializer ignores it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    using System.Collections;
    using System.ComponentModel;
    using System.Xml.Serialization;

    [System.Xml.Serialization.XmlRootAttribute(ElementName = "ClinInv", IsNullable = false)]
    [System.SerializableAttribute()]
    public class ClinInv
    {

        private System.Collections.IEnumerator _specEnum;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "Id", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CV __Id;

        /// <summary>
        /// XmlElement with the item type makes every Spec entry a sibling element directly under
        /// ClinInv, with no wrapper element.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName = "Spec", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CVCollection __SpecCollection;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator SpecEnum
        {
            // No property wraps this list, so the field itself goes to the helper. _specEnum is
            // passed by ref so a result can be kept between reads.
            get { return CollectionHelper.GetEnumerator(__SpecCollection, ref _specEnum); }
        }
    }
}
