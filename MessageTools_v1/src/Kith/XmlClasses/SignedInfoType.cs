using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="SignedInfoType")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class SignedInfoType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID", AttributeName="Id"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __Id;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CanonicalizationMethod), ElementName="CanonicalizationMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public CanonicalizationMethod __CanonicalizationMethod;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SignatureMethod), ElementName="SignatureMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SignatureMethod __SignatureMethod;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Reference), ElementName="Reference", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public ReferenceCollection __ReferenceCollection;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Id { get { return __Id; } set { __Id = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public CanonicalizationMethod CanonicalizationMethod { get { if (__CanonicalizationMethod==null) __CanonicalizationMethod=new CanonicalizationMethod() ; return __CanonicalizationMethod; } set { __CanonicalizationMethod = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public SignatureMethod SignatureMethod { get { if (__SignatureMethod==null) __SignatureMethod=new SignatureMethod() ; return __SignatureMethod; } set { __SignatureMethod = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public ReferenceCollection ReferenceCollection { get { if (__ReferenceCollection==null) __ReferenceCollection=new ReferenceCollection() ; return __ReferenceCollection; } set { __ReferenceCollection = value; } }
	} // SignedInfoType
} // End Namespace
