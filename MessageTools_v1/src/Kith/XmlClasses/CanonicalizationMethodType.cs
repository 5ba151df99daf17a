using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(TypeName="CanonicalizationMethodType")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class CanonicalizationMethodType {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI", AttributeName="Algorithm"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __Algorithm;

        /// <remarks/>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
         public System.Xml.XmlElement[] Any;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __MixedValue;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string Algorithm { get { return __Algorithm; } set { __Algorithm = value; } }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnore()]
        public string MixedValue { get { return __MixedValue; } set { __MixedValue = value; } }
	} // CanonicalizationMethodType
} // End Namespace
