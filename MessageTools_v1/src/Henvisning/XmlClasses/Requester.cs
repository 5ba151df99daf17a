/*
 * Maps the requester element as a role code and one health care professional, each left out of the
 * XML when null.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses
{
		[Serializable()]
		[XmlRoot(ElementName="Requester", IsNullable=false)]
		public class Requester : IHCPParent
		{
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public CS __Role;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public HCP __HCP;
			/// <summary>
			/// Hcp is a serializer-ignored alias of __HCP with the same shape as PatRelHCP.Hcp, so
			/// code can reach the professional by one property name on both classes.
			/// </summary>
			[XmlIgnore] public HCP Hcp
			{
				get {return __HCP; }
				set {__HCP = value;}
			}
		}
}
