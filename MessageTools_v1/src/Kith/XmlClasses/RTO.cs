using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    /// <remarks/>
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.kith.no/xmlstds", TypeName="RTO")]
	[System.Serializable(), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public class RTO {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", ElementName="NUM", Namespace="http://www.kith.no/xmlstds", IsNullable=false), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __NUM;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer", ElementName="DENOM", Namespace="http://www.kith.no/xmlstds", IsNullable=false), System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
         public string __DENOM;
	} // RTO
} // End Namespace
