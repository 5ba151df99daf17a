/*
 * The top-level message class. XmlSerializer maps it to the root element named Message and fills
 * its public fields from the header children and the single ServReq element. The class has no
 * properties or logic of its own beyond what it inherits from ConvertToTypeBase. All content sits
 * in fields: the type and status codes of type CS, the two version strings, a generation time of
 * type TS and the message id.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// The root element name differs from the class name, so XML read with this type must have
    /// Message as its outermost element.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "Message", IsNullable = false)]
    [System.SerializableAttribute()]
    public class Henvisning11 : ConvertToTypeBase
    {

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Type", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __Type;

        /// <summary>
        /// The version is carried as plain text. Nothing here checks its contents.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MsgVersion", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __MsgVersion;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MIGversion", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __MIGversion;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName = "GenDate", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public TS __GenDate;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MsgId", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false, DataType = "string")]
        public string __MsgId;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName = "Status", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public CS __Status;

        /// <summary>
        /// The request content hangs off this one field. When it is null it is left out of the
        /// written XML, because IsNullable is false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(Type = typeof(ServReq), ElementName = "ServReq", Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
        public ServReq __ServReq;
    }
}
