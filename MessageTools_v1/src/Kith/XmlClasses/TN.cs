using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds", TypeName="TN")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class TN : ED {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.kith.no/xmlstds", AttributeName="COMPN"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public COMPN __COMPN;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public bool __COMPNSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", Namespace="http://www.kith.no/xmlstds", AttributeName="IC"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public byte[] __IC;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.kith.no/xmlstds", AttributeName="ICA"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public ICA __ICA;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public bool __ICASpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace="http://www.kith.no/xmlstds", AttributeName="NULL"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public NULL __NULL;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public bool __NULLSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(REF), ElementName="REF", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, Namespace="http://www.kith.no/xmlstds"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public REF __REF;

        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __MixedValue;
	} // TN
} // End Namespace
