/*
 * Maps the InnrapporteringTrekk root element to an object with five child elements: Aksjonskode,
 * Identifisering, Trekk, Periode and Kreditor. Each is held in a public field that XmlSerializer
 * fills when reading and reads when writing. There are no wrapper properties or lazy creation, so
 * callers assign each part directly before serializing, and any part left null is not written.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.ComponentModel.Design.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses
{
	/// <summary>
	/// A class representing an XML document.	
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="InnrapporteringTrekk",IsNullable=false)]
	public class InnrapporteringTrekk : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase
	{
		/// <summary>
		/// The element's content comes from the CS type in the Kith namespace, not from a type in
		/// this namespace.
		/// </summary>
		[XmlElement(ElementName="Aksjonskode",Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS),IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Aksjonskode;
		[XmlElement(ElementName="Identifisering",Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses.Identifisering),IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Identifisering __Identifisering;
		[XmlElement(ElementName="Trekk",Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses.Trekk),IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Trekk __Trekk;
		[XmlElement(ElementName="Periode",Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses.Periode),IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Periode __Periode;
		/// <summary>
		/// As with the other fields, IsNullable=false means a null value drops the Kreditor element
		/// from the output instead of writing xsi:nil.
		/// </summary>
		[XmlElement(ElementName="Kreditor",Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Vederlagstrekk.XmlClasses.Kreditor),IsNullable=false,Form=XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Kreditor __Kreditor;
	}
}
