/*
 * Holds a reference interval as text only: the single Descr element is the whole content of
 * RefInterval, with no numeric bounds.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "RefInterval", IsNullable = false)]
    public class RefInterval
    {
        /// <summary>
        /// A null value omits Descr and leaves an empty RefInterval element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Descr", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Descr;
    }
}
