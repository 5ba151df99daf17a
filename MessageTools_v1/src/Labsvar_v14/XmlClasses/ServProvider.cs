/*
 * Describes the party providing the service with the same three optional serialized fields as
 * Requester: a Role code, a ComMethod code and an HCP element, each namespace-qualified and
 * omitted on write when null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="ServProvider")]
	public class ServProvider : IHCPParent {
		
		[System.Xml.Serialization.XmlElementAttribute("Role", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __Role;
		
		[System.Xml.Serialization.XmlElementAttribute("ComMethod", IsNullable=false, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public CS __ComMethod;
		
		[System.Xml.Serialization.XmlElementAttribute("HCP", IsNullable=false, Type=typeof(HCP), Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public HCP __HCP;

		/// <summary>
		/// The hcp property passes straight through to __HCP with no copy or check, so callers work
		/// on the same HCP object the serializer writes.
		/// </summary>
		[XmlIgnore]
		public HCP hcp {
			get { return __HCP; }
			set { __HCP = value; }
		}
	}
}
