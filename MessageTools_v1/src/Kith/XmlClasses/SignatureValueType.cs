using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="SignatureValueType")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class SignatureValueType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID", AttributeName="Id"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __Id;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public byte[] __MixedValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Id { get { return __Id; } set { __Id = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public byte[] MixedValue { get { return __MixedValue; } set { __MixedValue = value; } }
	} // SignatureValueType
} // End Namespace
