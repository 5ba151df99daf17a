using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
	/// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="SignatureType")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class SignatureType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID", AttributeName="Id"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __Id;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SignedInfo), ElementName="SignedInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public SignedInfo __SignedInfo;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SignatureValue), ElementName="SignatureValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public SignatureValue __SignatureValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(KeyInfo), ElementName="KeyInfo", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public KeyInfo __KeyInfo;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Object), ElementName="Object", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public ObjectCollection __ObjectCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Id { get { return __Id; } set { __Id = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public SignedInfo SignedInfo { get { if (__SignedInfo==null) __SignedInfo=new SignedInfo() ; return __SignedInfo; } set { __SignedInfo = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public SignatureValue SignatureValue { get { if (__SignatureValue==null) __SignatureValue=new SignatureValue() ; return __SignatureValue; } set { __SignatureValue = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public KeyInfo KeyInfo { get { if (__KeyInfo==null) __KeyInfo=new KeyInfo() ; return __KeyInfo; } set { __KeyInfo = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ObjectCollection ObjectCollection { get { if (__ObjectCollection==null) __ObjectCollection=new ObjectCollection() ; return __ObjectCollection; } set { __ObjectCollection = value; } }
	} // SignatureType
} // End Namespace
