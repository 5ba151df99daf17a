/*
 * Represents an Animal element: sex, names, species, identifiers from the service provider and
 * from the requester, a Relation code, a responsible party, and lists of analysed subjects and
 * result items. A further Animal field nests another Animal element inside this one. Animals
 * linked this way are read and written recursively until a null field ends the chain.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Animal", IsNullable = false)]
    public class Animal
    {
        [System.Xml.Serialization.XmlElementAttribute("Sex", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Sex;

        /// <summary>
        /// When a string field is null it is left out of the output. Reading an absent element
        /// leaves the field null, while an empty element yields an empty string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Name", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Name;

        [System.Xml.Serialization.XmlElementAttribute("NameOwner", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __NameOwner;

        [System.Xml.Serialization.XmlElementAttribute("Species", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Species;

        /// <summary>
        /// The two identifier fields are independent strings, so either, both or neither may
        /// appear.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("IdByServProvider", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByServProvider;

        [System.Xml.Serialization.XmlElementAttribute("IdByRequester", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __IdByRequester;

        [System.Xml.Serialization.XmlElementAttribute("Relation", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;

        [System.Xml.Serialization.XmlElementAttribute("ResponsibleHcp", typeof(ResponsibleHcp), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ResponsibleHcp __ResponsibleHcp;

        /// <summary>
        /// The attribute names the item type AnalysedSubject rather than the field's type, so each
        /// entry is written as its own AnalysedSubject element directly under Animal with no
        /// wrapping element. Reading adds one entry per such element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AnalysedSubject", typeof(AnalysedSubject), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public AnalysedSubjectCollection __AnalysedSubjectCollection;

        /// <summary>
        /// ResultItem entries follow the same flattened pattern, each becoming a sibling ResultItem
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ResultItem", typeof(ResultItem), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ResultItemCollection __ResultItemCollection;

        /// <summary>
        /// A non-null value writes a child Animal that holds the full field set again. For example,
        /// two linked instances produce Animal nested in Animal.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Animal", typeof(Animal), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Animal __Animal;
    }
}
