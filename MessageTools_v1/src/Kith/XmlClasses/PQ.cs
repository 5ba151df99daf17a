using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds", TypeName="PQ")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class PQ {
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.kith.no/xmlstds", AttributeName="V"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __V;

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public bool __VSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="token", Namespace="http://www.kith.no/xmlstds", AttributeName="U"), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __U;
	} // PQ
} // End Namespace
