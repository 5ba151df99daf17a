/*
 * Models a ResponsibleHcp element holding a Role, a Relation and an HCP child. Animal and Material
 * reference it through their ResponsibleHcp field, so its fields are nested inside each of those
 * elements when they are serialized.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "ResponsibleHcp", IsNullable = false)]
    public class ResponsibleHcp
    {
        /// <summary>
        /// Role and Relation are both CS values but separate elements, and the class places no rule
        /// linking them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        [System.Xml.Serialization.XmlElementAttribute("Relation", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;

        /// <summary>
        /// HCP is nested through its own mapping. Leaving it null writes the ResponsibleHcp element
        /// with no HCP child.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("HCP", typeof(HCP), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCP __HCP;
    }
}
