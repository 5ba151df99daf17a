/*
 * Describes a PaymentResponsible element: a CS Role, a TypeGuarantor string and an HCP child, each
 * filled by XmlSerializer from the element of the same name.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "PaymentResponsible", IsNullable = false)]
    public class PaymentResponsible
    {
        [System.Xml.Serialization.XmlElementAttribute("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        /// <summary>
        /// TypeGuarantor is free text with no code list applied here. An empty string still writes
        /// an empty element, while null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("TypeGuarantor", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __TypeGuarantor;

        /// <summary>
        /// HCP is serialized through its own mapping, nested under this element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("HCP", typeof(HCP), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCP __HCP;
    }
}
