/*
 * Captures an Observation element: a free-form Description, a text Comment and a CodedDescr of
 * type CV.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Observation", IsNullable = false)]
    public class Observation
    {
        /// <summary>
        /// Because the field is typed as object, XmlSerializer writes an xsi:type attribute naming
        /// the runtime type. On reading, content with no recognised xsi:type comes back as an array
        /// of XmlNode rather than a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Description", typeof(object), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object __Description;

        /// <summary>
        /// Comment is plain text and, unlike Description, round-trips as a string without type
        /// information.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Comment", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Comment;

        [System.Xml.Serialization.XmlElementAttribute("CodedDescr", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __CodedDescr;
    }
}
