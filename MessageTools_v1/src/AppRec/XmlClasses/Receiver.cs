using System;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.XmlClasses
{
	///<remarks/>
	[Serializable]
	[XmlType(TypeName = "Receiver")]
	public class Receiver
	{
		///<remarks/>
		[XmlElement(ElementName="Role", Form=XmlSchemaForm.Qualified, Type=typeof(Role))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public Role __Role;

		///<remarks/>
		[XmlElement(ElementName="HCP", Form=XmlSchemaForm.Qualified, Type=typeof(HCP))]
		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public HCP __HCP;
	}
}
