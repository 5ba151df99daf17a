/*
 * Maps an AdditionalId XML element to a plain object for XmlSerializer, with the Id text and a
 * Type element each read into or written from a public field.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "AdditionalId", IsNullable = false)]
    public class AdditionalId
    {
        /// <summary>
        /// IsNullable is false, so a null Id leaves the element out of the output, while an empty
        /// string still writes an empty Id element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Id", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;

        [System.Xml.Serialization.XmlElementAttribute("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
    }
}
