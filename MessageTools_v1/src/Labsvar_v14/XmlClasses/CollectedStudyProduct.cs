/*
 * CollectedStudyProduct element made of a free-text Type, a ProducedDate timestamp and a
 * RefRelatedProd reference string. Each child is optional on write, because a null field produces
 * no element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="CollectedStudyProduct", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CollectedStudyProduct {
    
        /// <summary>
        /// Plain text; any string is accepted, and a null value is left out because IsNullable is
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Type;
        
        /// <summary>
        /// ProducedDate is a TS, so the date stays an unparsed string in TS's V attribute.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(TS), ElementName="ProducedDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __ProducedDate;
        
        /// <summary>
        /// Kept only as a string; nothing here resolves it to another product or checks that such a
        /// product exists.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="RefRelatedProd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __RefRelatedProd;
    }
}
