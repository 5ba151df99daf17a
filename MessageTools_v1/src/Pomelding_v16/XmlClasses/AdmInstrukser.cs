/*
 * Maps the AdmInstrukser element for XmlSerializer: one Utleveringsform code and any number of
 * SarskilteTiltak codes. The repeated codes can be walked through an enumerator obtained from
 * CollectionHelper.
 */
using System;
using System.Xml.Serialization;
using System.Collections;
using System.Xml.Schema;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses
{
	[Serializable()]
	[XmlRoot("AdmInstrukser", IsNullable = false)]
	public class AdmInstrukser
	{
		[XmlElement(ElementName = "Utleveringsform", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Utleveringsform;

		/// <summary>
		/// Because XmlElement is placed on a collection field, each CS item is read or written as
		/// its own SarskilteTiltak element, with no wrapper element.
		/// </summary>
		[XmlElement(ElementName = "SarskilteTiltak", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form = System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable = false)]
		public CSCollection __SarskilteTiltakCollection;
		/// <summary>
		/// Kept on the instance and passed by reference to CollectionHelper.GetEnumerator on every
		/// read of SarskilteTiltakEnum.
		/// </summary>
		[XmlIgnore]
		private IEnumerator _sarskilteTiltakEnum;
		[XmlIgnore]
		public IEnumerator SarskilteTiltakEnum
		{
   			get { return CollectionHelper.GetEnumerator(__SarskilteTiltakCollection, ref _sarskilteTiltakEnum); }
		}
	}
}
