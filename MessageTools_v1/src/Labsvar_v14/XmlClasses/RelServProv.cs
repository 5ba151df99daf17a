/*
 * RelServProv element linking one HCP child with a CS-typed Role and a CS-typed Relation. It has
 * the same members and mapping as ResponsibleHcp under a different element name, and every child
 * is left out when null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="RelServProv", IsNullable=false)]
    [System.SerializableAttribute()]
    public class RelServProv {
    
        /// <summary>
        /// Role and Relation are independent CS children, so either can be set without the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Role;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Relation;
        
        /// <summary>
        /// Single HCP child of type HCP; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCP __HCP;
    }
}
