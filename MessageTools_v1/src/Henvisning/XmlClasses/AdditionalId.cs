/*
 * Maps an element carrying an identifier string and a CS-typed Type child for XmlSerializer; each
 * field becomes a namespace-qualified child element, and a null field is omitted rather than
 * written as nil.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses {
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="AdditionalId", IsNullable=false)]
    public class AdditionalId {
        
        /// <summary>
        /// Serialized as xs:string text with no conversion.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        public string __Id;
        
        /// <summary>
        /// When read, an absent Type element leaves this null.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
    }
}
