/*
 * Maps the Observation element: an open-typed Description, a string Comment and a nested
 * CodedDescr, all held in public fields that XmlSerializer handles.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Observation", IsNullable=false)]
    [System.Serializable()]
    public class Observation
    {
        /// <summary>
        /// Description is declared as object with no Type given, so the serializer fixes no type
        /// for it, and code reading it must test the runtime type first.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object __Description;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Comment;
        /// <summary>
        /// The whole CodedDescr is nested as one child element. A null value leaves that element
        /// out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CodedDescr), ElementName="CodedDescr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CodedDescr __CodedDescr;
    }
}
