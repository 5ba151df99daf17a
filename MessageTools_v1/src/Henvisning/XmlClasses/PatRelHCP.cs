/*
 * Maps the link between a patient and a health care professional as a relation code, start and end
 * timestamps and the professional itself; each is a single element that is omitted when null.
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
		[XmlRoot(ElementName="PatRelHCP", IsNullable=false)]
		public class PatRelHCP : IHCPParent
		{
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public CS __Relation;
			/// <summary>
			/// Start and end are separate TS elements, and nothing in this class checks that the
			/// end follows the start.
			/// </summary>
			[XmlElement(Type=typeof(TS), ElementName="StartDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			public TS __StartDateTime;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(TS), ElementName="EndDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public TS __EndDateTime;
			[EditorBrowsable(EditorBrowsableState.Advanced)]
			[XmlElement(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
			public HCP __HCP;
			/// <summary>
			/// Hcp reads and writes the same __HCP field, and XmlIgnore keeps the serializer from
			/// emitting the HCP element a second time through this property.
			/// </summary>
			[XmlIgnore] public HCP Hcp
			{
				get {return __HCP; }
				set {__HCP = value;}
			}

		}
}
