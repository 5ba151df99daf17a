/*
 * Carries one CollectedStudyProduct element for XmlSerializer: a Type given as plain text, a
 * ProducedDate held as TS, and a RefRelatedProd reference string.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "CollectedStudyProduct", IsNullable = false)]
    public class CollectedStudyProduct
    {
        /// <summary>
        /// Unlike the CS-typed Type fields in sibling classes, this Type is a plain string, so the
        /// element content is read and written as raw text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Type", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;

        [System.Xml.Serialization.XmlElementAttribute("ProducedDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ProducedDate;

        /// <summary>
        /// RefRelatedProd is kept exactly as given, and nothing in this class resolves it to
        /// another element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RefRelatedProd", typeof(string), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __RefRelatedProd;
    }
}
