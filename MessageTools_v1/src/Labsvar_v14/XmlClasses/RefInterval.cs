/*
 * RefInterval element carrying only a text description, Descr.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="RefInterval", IsNullable=false)]
    [System.SerializableAttribute()]
    public class RefInterval {
    
        /// <summary>
        /// Unlike Interval, there are no PQ bounds here: the range is text only, and a null value
        /// leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Descr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Descr;
    }
}
