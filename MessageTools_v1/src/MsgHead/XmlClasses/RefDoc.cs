/*
 * Maps a RefDoc element: issue date, message type, id, MIME type, description, compression code, a
 * file reference and an inline content block. All of these are public fields that XmlSerializer
 * writes as child elements and omits when null. The inline block is the Content class, which
 * carries child XML that the serializer does not interpret.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    /// <remarks/>
    [XmlRoot(ElementName = "RefDoc", IsNullable = false), Serializable]
    public class RefDoc
    {
        #region Fields

        /// <remarks/>
        [XmlElement(Type = typeof(TS), ElementName = "IssueDate", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __IssueDate;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CS), ElementName = "MsgType", IsNullable = false, Form = XmlSchemaForm.None)]
        public CS __MsgType;

        /// <remarks/>
        [XmlElement(ElementName = "Id", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Id;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "MimeType", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        public string __MimeType;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "Description", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        public string __Description;

        /// <remarks/>
        [XmlElement(Type = typeof(CS), ElementName = "Compression", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __Compression;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "FileReference", IsNullable = false, Form = XmlSchemaForm.None, DataType = "anyURI")]
        public string __FileReference;
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(Content), ElementName = "Content", IsNullable = false, Form = XmlSchemaForm.None)]
        public Content __Content;
        #endregion
    }

    /// <summary>
    /// The element name comes from the __Content mapping on RefDoc; XmlType only names the schema
    /// type.
    /// </summary>
    [XmlType(TypeName = "Content"), Serializable]
    public class Content
    {
        /// <summary>
        /// Content has no other members, so every child element of Content, in any namespace, lands
        /// in this array on read and is written back as is. A null or empty array yields an empty
        /// Content element. Text placed directly inside Content has no member to land in.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any;
    }
}
