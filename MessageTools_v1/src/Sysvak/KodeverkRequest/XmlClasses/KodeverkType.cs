/*
 * Enum of thirteen values, each mapped by XmlEnum to XML text identical to its member name.
 * Renaming a member therefore leaves its serialized form unchanged, while changing an XmlEnum Name
 * changes what is written and read.
 */
using System;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.KodeverkRequest.XmlClasses
{
	[Serializable]
	public enum KodeverkType
	{
		/// <summary>
		/// Each member has a same-named Add/GetNext pair on ISysvakKodeverkResponse.
		/// </summary>
		[XmlEnum(Name="Fylke")]
		Fylke,
		[XmlEnum(Name="Kommune")]
		Kommune,
		[XmlEnum(Name="Bydel")]
		Bydel,
		[XmlEnum(Name="Poststed")]
		Poststed,
        [XmlEnum(Name = "Kjonn")]
        Kjonn,
		[XmlEnum(Name="PersonTypeId")]
		PersonTypeId,
		[XmlEnum(Name="VaksinandDokumentasjonTypeId")]
		VaksinandDokumentasjonTypeId,
		[XmlEnum(Name="HelseenhetTypeId")]
		HelseenhetTypeId,
		[XmlEnum(Name="VaksinasjonDokumentasjonTypeId")]
		VaksinasjonDokumentasjonTypeId,
		[XmlEnum(Name="Vaksine")]
		Vaksine,
		[XmlEnum(Name="Preparat")]
		Preparat,
        [XmlEnum(Name = "ArsakTilManglendeVaksinering")]
        ArsakTilManglendeVaksinering,
        [XmlEnum(Name = "Varighet")]
        Varighet,
	}
}
