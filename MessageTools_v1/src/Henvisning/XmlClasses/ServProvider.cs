/*
 * Maps the ServProvider element: a coded role and one HCP child, serialized through the public
 * fields. Hcp reads and writes the same HCP field, and XmlIgnore keeps the element from being
 * written a second time through it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
	using System;
	using System.Xml;
	using System.Xml.Serialization;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[Serializable]
	[XmlRoot(ElementName="ServProvider",IsNullable=false)]
	public class ServProvider : IHCPParent
	{
		/// <summary>
		/// Role has no property wrapper, so it is reachable only through this field.
		/// </summary>
		[XmlElement(ElementName="Role",Type=typeof(CS), IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public CS __Role ;
		[XmlElement(ElementName="HCP",Type=typeof(HCP),IsNullable=false,Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)] 		public  HCP __HCP ;
		[XmlIgnore]
		public  HCP Hcp
		{
			get{ return __HCP;}
			set{ __HCP = value ;}
		}
	}
}
