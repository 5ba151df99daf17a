/*
 * Maps the top-level Message element of a lab result message onto public fields that XmlSerializer
 * reads and writes directly: a Type code, two version strings, a GenDate timestamp, a MsgId, a
 * Status code and any number of ServReport elements. Each element is written namespace-qualified.
 * Every element is declared with IsNullable=false, so a null field is left out on write rather
 * than written as nil.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;


	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="Message")]
	public class Labsvar_v14 : ConvertToTypeBase
    {	
		[System.Xml.Serialization.XmlElementAttribute("Type", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Type;
		
		[System.Xml.Serialization.XmlElementAttribute("MsgVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __MsgVersion;
		
		[System.Xml.Serialization.XmlElementAttribute("MIGversion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __MIGversion;
		
		/// <summary>
		/// GenDate uses the shared TS timestamp type and, like the other header fields, is left
		/// unwritten while null.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("GenDate", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __GenDate;
		
		[System.Xml.Serialization.XmlElementAttribute("MsgId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public string __MsgId;
		
		[System.Xml.Serialization.XmlElementAttribute("Status", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Status;
		
		/// <summary>
		/// Each ServReport in this collection is written as a sibling ServReport element directly
		/// under Message, with no wrapping list element; Type=typeof(ServReport) tells the
		/// serializer the item type.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ServReport", IsNullable=false, Type=typeof(ServReport), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServReportCollection __ServReportCollection;
	}
}
