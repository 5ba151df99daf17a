/*
 * Models a RelServProv element: a Role and a Relation, both CS, plus an HCP child. Its field
 * layout is the same as ResponsibleHcp's. Only the XmlRoot element name tells the two apart when
 * either is serialized on its own.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "RelServProv", IsNullable = false)]
    public class RelServProv
    {
        /// <summary>
        /// Role and Relation are distinct elements of the same type, and setting one does not set
        /// the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        [System.Xml.Serialization.XmlElementAttribute("Relation", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;

        /// <summary>
        /// A null HCP omits the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("HCP", typeof(HCP), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCP __HCP;
    }
}
