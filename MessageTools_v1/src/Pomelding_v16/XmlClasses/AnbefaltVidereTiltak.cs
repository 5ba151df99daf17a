/*
 * Maps the AnbefaltVidereTiltak element, which holds one Tiltaksbeskrivelse. It exposes that
 * element through the ITiltaksbeskrivelseParent property, which reads and writes the same field.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	[XmlRoot("AnbefaltVidereTiltak", IsNullable = false)]
	public class AnbefaltVidereTiltak : ITiltaksbeskrivelseParent
	{
		/// <summary>
		/// With IsNullable false, a null Tiltaksbeskrivelse is left out when writing instead of
		/// being written as an xsi:nil element.
		/// </summary>
		[XmlElement(ElementName = "Tiltaksbeskrivelse", Type = typeof(Tiltaksbeskrivelse), Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
		public Tiltaksbeskrivelse __Tiltaksbeskrivelse;
		[XmlIgnore]
		public Tiltaksbeskrivelse Tiltaksbeskrivelse
		{
			get { return __Tiltaksbeskrivelse; }
			set { __Tiltaksbeskrivelse = value; }
		}
	}
}
