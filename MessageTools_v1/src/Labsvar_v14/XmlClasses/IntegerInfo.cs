/*
 * IntegerInfo element with one Integer child.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="IntegerInfo", IsNullable=false)]
    [System.SerializableAttribute()]
    public class IntegerInfo {
    
        /// <summary>
        /// The integer data type maps to a string field, so the value stays text and is not limited
        /// to the range of int or long. Callers must parse it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Integer", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Integer;
    }
}
