/*
 * Wraps a single Result under a TextResult element for XmlSerializer.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses {
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="TextResult", IsNullable=false)]
    public class TextResult {
        
        /// <summary>
        /// Here the child name comes from this attribute; Result's own XmlRoot applies only at top
        /// level.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Result), ElementName="Result", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Result __Result;
    }
}
