/*
 * Represents a Material element: the material kind as text, identifiers from the service provider
 * and from the requester, a Relation code, a responsible party, and lists of analysed subjects and
 * result items. After the identity part its field set matches Animal's. Like Animal, it can hold a
 * nested Material, so one element may contain a chain of materials that is read and written
 * recursively.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Material", IsNullable = false)]
    public class Material
    {
        [System.Xml.Serialization.XmlElementAttribute("InvMaterial", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __InvMaterial;

        [System.Xml.Serialization.XmlElementAttribute("IdByServProvider", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByServProvider;

        /// <summary>
        /// IdByServProvider and IdByRequester are independent. For example, a material known only
        /// to the requester is written with IdByRequester and no IdByServProvider element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IdByRequester", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByRequester;

        [System.Xml.Serialization.XmlElementAttribute("Relation", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;

        [System.Xml.Serialization.XmlElementAttribute("ResponsibleHcp", typeof(ResponsibleHcp), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ResponsibleHcp __ResponsibleHcp;

        [System.Xml.Serialization.XmlElementAttribute("AnalysedSubject", typeof(AnalysedSubject), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AnalysedSubjectCollection __AnalysedSubjectCollection;

        /// <summary>
        /// Both collection fields are flattened, so two results give two sibling ResultItem
        /// elements with no wrapper.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ResultItem", typeof(ResultItem), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ResultItemCollection __ResultItemCollection;

        /// <summary>
        /// A null nested Material ends the chain, and each non-null level adds one more Material
        /// element inside the previous one.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Material", typeof(Material), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Material __Material;
    }
}
