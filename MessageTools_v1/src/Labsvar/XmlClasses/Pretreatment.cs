/*
 * Pairs a CS Heading with a TextResultValue string inside a Pretreatment element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Pretreatment", IsNullable = false)]
    public class Pretreatment
    {
        /// <summary>
        /// Heading and text are independent optional children.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Heading", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;

        /// <summary>
        /// The text is carried as is. XmlSerializer escapes characters such as &lt; and &amp; on
        /// writing and unescapes them on reading, so callers pass plain text, not markup.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TextResultValue", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TextResultValue;
    }
}
