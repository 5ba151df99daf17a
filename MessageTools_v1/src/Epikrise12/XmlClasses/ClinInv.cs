/*
 * ClinInv is an XmlSerializer shape for one CV written as Id and any number of CV values written
 * as repeated Spec elements, plus an XmlIgnore enumerator for walking the Spec list.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
    using System.Xml.Serialization;
    using System.Xml;
    using System.Collections;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="ClinInv", IsNullable=false)]
    public class ClinInv {
        
        private System.Collections.IEnumerator _specEnum;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Id;

        /// <summary>
        /// Written flat, one Spec element per CV, with no wrapper element. No property wraps this
        /// list, so callers read and set the field itself.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Spec", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __SpecCollection;
        
        /// <summary>
        /// Reads the field directly rather than through a property, and lets
        /// CollectionHelper.GetEnumerator keep its state in _specEnum through the ref argument.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.IEnumerator SpecEnum {
            get {
                return Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools.CollectionHelper.GetEnumerator(this.__SpecCollection, ref this._specEnum);
            }
        }
    }
}
