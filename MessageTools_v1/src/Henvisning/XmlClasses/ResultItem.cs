/*
 * Models a ResultItem element that can hold four result forms, TextResult, Interval, DateResult
 * and NumResult, beside a coded ServType, an InvDate timestamp, a free-text Comment, a coded
 * DevResultInd and a nested ClinInv. Each nested class is a separate optional field, so
 * XmlSerializer writes every non-null one. On reading, it fills only those whose elements appear,
 * leaving the rest null for the caller to check.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "ResultItem", IsNullable = false)]
    public class ResultItem
    {
        /// <summary>
        /// The four result fields are separate elements, not a choice, so this mapping accepts any
        /// combination of them, including none or all four.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(TextResult), ElementName = "TextResult", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public TextResult __TextResult;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Interval), ElementName = "Interval", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Interval __Interval;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(DateResult), ElementName = "DateResult", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public DateResult __DateResult;

        /// <summary>
        /// NumResult is the class in this namespace that pairs an ArithmeticComp code with a PQ
        /// value; it is written as a nested element here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(NumResult), ElementName = "NumResult", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public NumResult __NumResult;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "ServType", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "InvDate", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __InvDate;

        /// <summary>
        /// typeof(string) maps the same as a DataType string setting: null omits Comment, and empty
        /// text writes an empty element.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(string), ElementName = "Comment", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string __Comment;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "DevResultInd", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __DevResultInd;

        /// <summary>
        /// ClinInv is created on reading only when its element is present, and it stays null
        /// otherwise.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(typeof(ClinInv), ElementName = "ClinInv", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public ClinInv __ClinInv;

    }
}
