/*
 * Maps an Appointment XML element to public fields read and written by
 * System.Xml.Serialization.XmlSerializer: start and end timestamps and a Service code as Kith
 * types, plus ResourceId and Index held as text. Each field states its own element name, so
 * renaming a C# field leaves the XML unchanged, while editing an ElementName changes the format
 * both sides must agree on.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
    /// <summary>
    /// Serializable only enables runtime serialization, and XmlSerializer reads the Xml attributes
    /// instead. The XmlRoot name applies only when an Appointment is the top element being
    /// serialized; when nested, the parent field's XmlElement name is used.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Appointment", IsNullable = false)]
    public class Appointment
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "StartDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "EndDateTime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ResourceId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __ResourceId;

        /// <summary>
        /// XmlSerializer requires a string field for xsd:integer because that type has no size
        /// limit, so the text is kept as written and is not turned into a number by this class.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Index", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "integer")]
        public string __Index;

        /// <summary>
        /// Service is typed as the Kith CS class, not the Service class in this namespace; the
        /// element name is the same but the content follows CS.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Service", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Service;

    }
}
