/*
 * TextInfo element holding one Text child.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TextInfo", IsNullable=false)]
    [System.SerializableAttribute()]
    public class TextInfo {
    
        /// <summary>
        /// Free text held as a string. A null value leaves TextInfo empty, because IsNullable set
        /// to false leaves the child out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Text", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Text;
    }
}
