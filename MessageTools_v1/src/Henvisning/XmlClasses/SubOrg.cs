/*
 * Maps a SubOrg element holding a name, an id and a type id as strings, plus an optional nested
 * SubOrg, so one object heads a chain that XmlSerializer writes as nested elements. SubOrgChild
 * reads and sets that nested link.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[Serializable]
	[XmlRoot(ElementName="SubOrg",IsNullable=false)]
	public class SubOrg: ISubOrgParent
	{
		[XmlElement(ElementName="Name",DataType="string",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public string __Name ;
		[XmlElement(ElementName="Id",DataType="string",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public string __Id ;
		[XmlElement(ElementName="TypeId",DataType="string",IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public string __TypeId ;
		/// <summary>
		/// The chain ends where this is null, since IsNullable=false omits the element; e.g.
		/// A.SubOrgChild = B with B's child null gives
		/// &lt;SubOrg&gt;…&lt;SubOrg&gt;…&lt;/SubOrg&gt;&lt;/SubOrg&gt;. A cycle makes
		/// XmlSerializer throw.
		/// </summary>
		[XmlElement(ElementName="SubOrg",Type=typeof(SubOrg),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  SubOrg __SubOrg ;
		[XmlIgnore]
		public  SubOrg SubOrgChild
		{
			get{ return __SubOrg;}
			set{ __SubOrg = value ;}
		}
	}
}
