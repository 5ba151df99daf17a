/*
 * Holds the parts of a CareSituation element for XmlSerializer: free-text Description and
 * CustodyOwner, and three coded values, CustodyType, CareSituationType and NativeLanguage, all of
 * the Kith CS type. Every field is optional to the serializer. A null field is left out of the
 * output, and a missing element leaves its field null after reading.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "CareSituation", IsNullable = false)]
    public class CareSituation
    {
        /// <summary>
        /// DataType string adds no conversion on a string field; it only states the schema type the
        /// text is written as.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Description", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __Description;

        /// <summary>
        /// CustodyType, CareSituationType and NativeLanguage share the CS type, so the types cannot
        /// catch a value placed in the wrong field; only the element name it is written under tells
        /// them apart.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "CustodyType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __CustodyType;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "CustodyOwner", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        public string __CustodyOwner;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "CareSituationType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __CareSituationType;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "NativeLanguage", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __NativeLanguage;

    }
}
