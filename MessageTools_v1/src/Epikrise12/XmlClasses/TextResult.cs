/*
 * Wraps a single Result element of the Result type, so a TextResult carries its content only
 * through that nested object. A null Result leaves the element empty.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TextResult", IsNullable=false)]
    [System.Serializable()]
    public class TextResult
    {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Result), ElementName="Result", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Result __Result;
    }
}
