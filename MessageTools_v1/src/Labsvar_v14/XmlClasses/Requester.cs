/*
 * Describes the requesting party as a Role code, a ComMethod code and an HCP element, each an
 * optional XmlSerializer field that is omitted on write when null, with an hcp property over the
 * HCP field; ServProvider has the same shape.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

	[System.Serializable]
	[System.Xml.Serialization.XmlRootAttribute(IsNullable=false, ElementName="Requester")]
	public class Requester : IHCPParent {
		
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
		/// Reads and writes __HCP directly, with no copy or check, so setting null removes the HCP
		/// element from the next serialized output.
		/// </summary>
		[XmlIgnore]
		public HCP hcp {
			get { return __HCP; }
			set { __HCP = value; }
		}
	}
}
