using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="ReferenceType")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class ReferenceType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID", AttributeName="Id"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __Id;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI", AttributeName="URI"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __URI;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI", AttributeName="Type"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __Type;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Transforms), ElementName="Transforms", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public Transforms __Transforms;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(DigestMethod), ElementName="DigestMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public DigestMethod __DigestMethod;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary", ElementName="DigestValue", IsNullable=false), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public byte[] __DigestValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Id { get { return __Id; } set { __Id = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string URI { get { return __URI; } set { __URI = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Type { get { return __Type; } set { __Type = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public Transforms Transforms { get { if (__Transforms==null) __Transforms=new Transforms() ; return __Transforms; } set { __Transforms = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public DigestMethod DigestMethod { get { if (__DigestMethod==null) __DigestMethod=new DigestMethod() ; return __DigestMethod; } set { __DigestMethod = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public byte[] DigestValue { get { return __DigestValue; } set { __DigestValue = value; } }
	} // ReferenceType
} // End Namespace
