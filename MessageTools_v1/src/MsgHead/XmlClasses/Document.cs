namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    /// <remarks/>
    [XmlRoot(ElementName = "Document", IsNullable = false), Serializable]
    public class Document
    {
        #region Fields

        /// <remarks/>
        [XmlElement(Type = typeof(CS), ElementName = "DocumentConnection", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __DocumentConnection;

        /// <remarks/>
        [XmlElement(Type = typeof(CV), ElementName = "ContentType", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CV __ContentType;

        /// <remarks/>
        [XmlElement(ElementName = "ContentDescription", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __ContentDescription;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CV), ElementName = "ContentCategory", IsNullable = false, Form = XmlSchemaForm.None)]
        public CV __ContentCategory;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(CV), ElementName = "Consent", IsNullable = false, Form = XmlSchemaForm.None)]
        public CV __Consent;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "Annotation", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        public string __Annotation;
        
        /// <remarks/>
        [XmlElement(Type = typeof(TS), ElementName = "FromDate", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __FromDate;

        /// <remarks/>
        [XmlElement(Type = typeof(TS), ElementName = "ToDate", IsNullable = false, Form = XmlSchemaForm.None)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public TS __ToDate;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "OidRef", IsNullable = false, Form = XmlSchemaForm.None, DataType = "token")]
        public string __OidRef;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(ElementName = "EnquiryRefId", IsNullable = false, Form = XmlSchemaForm.None, DataType = "string")]
        public string __EnquiryRefId;

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlElement(Type = typeof(RefDoc), ElementName = "RefDoc", IsNullable = false, Form = XmlSchemaForm.None)]
        public RefDoc __RefDoc;
        #endregion
    }
}
