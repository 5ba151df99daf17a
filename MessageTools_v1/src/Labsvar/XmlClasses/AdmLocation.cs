/*
 * Holds one AdmLocation element for XmlSerializer: a Role and an AdmCat, a StartDateTime and
 * EndDateTime pair, and a nested Location that brings in its own sub-elements. Reading fills these
 * public fields from child elements of the same names, and writing emits one child for each field
 * that is not null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    /// <summary>
    /// Serializable concerns runtime serialization, which XmlSerializer ignores; the XML shape
    /// comes from the XmlRoot and XmlElement attributes.
    /// </summary>
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "AdmLocation", IsNullable = false)]
    public class AdmLocation
    {
        /// <summary>
        /// EditorBrowsable Advanced only hides the field from code completion in other assemblies
        /// and has no effect on the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        /// <summary>
        /// Nothing here checks that StartDateTime comes before EndDateTime; either may be absent,
        /// which leaves its field null after reading.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;

        [System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

        [System.Xml.Serialization.XmlElementAttribute("AdmCat", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AdmCat;

        /// <summary>
        /// Location is another class in this namespace, so its own fields are serialized
        /// recursively inside this Location element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Location", typeof(Location), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Location __Location;
    }
}
