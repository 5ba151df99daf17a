/*
 * Maps the ClinInv element: one CV Id followed by a repeated Spec element held in a CVCollection,
 * plus an XmlIgnore enumerator property for stepping through the Spec items.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ClinInv", IsNullable=false)]
    [System.Serializable()]
    public class ClinInv
    {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Id;
        /// <summary>
        /// Each CV in the collection becomes its own Spec element, with no wrapper. The Type in the
        /// attribute names the item type, not the collection type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Spec", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __SpecCollection;
        private System.Collections.IEnumerator _specEnum;
        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.IEnumerator SpecEnum
        {
            get
            {
                // ClinInv has no collection property, so the field is passed to the helper
                // directly. The helper can assign _specEnum through the ref parameter.
                return Tools.CollectionHelper.GetEnumerator(__SpecCollection, ref _specEnum);
            }
        }
    }
}
