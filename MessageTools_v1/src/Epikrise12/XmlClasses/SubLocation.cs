/*
 * Maps the SubLocation element as a CS Type and a free-text Place string.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="SubLocation", IsNullable=false)]
    [System.Serializable()]
    public class SubLocation
    {
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        /// <summary>
        /// DataType string gives the plain string mapping. A null Place is omitted, while an empty
        /// one is written as an empty Place element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="Place", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Place;
    }
}
