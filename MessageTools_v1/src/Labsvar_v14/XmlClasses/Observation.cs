/*
 * Observation element with a loosely typed Description, a text Comment and a CV-typed CodedDescr.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="Observation", IsNullable=false)]
    [System.SerializableAttribute()]
    public class Observation {
    
        /// <summary>
        /// Typed as object with no Type given. Only runtime values of types the serializer already
        /// knows, such as string, can be written, and they carry an xsi:type attribute. Content
        /// read back without xsi:type arrives as XML nodes, not as a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object __Description;
        
        /// <summary>
        /// Plain string comment; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Comment;
        
        /// <summary>
        /// Coded description held as a single CV.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CV), ElementName="CodedDescr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CV __CodedDescr;
    }
}
