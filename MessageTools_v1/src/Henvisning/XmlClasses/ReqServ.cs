/*
 * Maps the ReqServ element as a flat group of public fields that XmlSerializer reads and writes as
 * child elements, with no accessors or logic of its own. It holds three coded CS values, one TS
 * timestamp, a free-text comment and one Service child.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[Serializable]
	[XmlRoot(ElementName="ReqServ",IsNullable=false)]
	public class ReqServ
	{
		/// <summary>
		/// IsNullable=false means a null field is left out of the XML instead of being written with
		/// xsi:nil; the same holds for every field in this class.
		/// </summary>
		[XmlElement(ElementName="ServType",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __ServType ;
		[XmlElement(ElementName="Purpose",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __Purpose ;
		[XmlElement(ElementName="ReqDate",Type=typeof(TS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public TS __ReqDate ;
		[XmlElement(ElementName="Priority",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __Priority ;
		/// <summary>
		/// Plain string with no coded-value wrapper; an empty string still produces an empty
		/// Comment element, while null omits it.
		/// </summary>
		[XmlElement(ElementName="Comment",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public string __Comment ;
		[XmlElement(ElementName="Service",Type=typeof(Service),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  Service __Service ;
	}
}
