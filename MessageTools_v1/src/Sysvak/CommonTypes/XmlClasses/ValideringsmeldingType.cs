/*
 * Three-value enum whose XmlEnum names match the member names, so XmlSerializer writes Feil,
 * Advarsel or Informasjon as the text.
 */
using System;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	[Serializable]
	public enum ValideringsmeldingType
	{
		[System.Xml.Serialization.XmlEnum(Name = "Feil")]
		Feil,
		[System.Xml.Serialization.XmlEnum(Name = "Advarsel")]
		Advarsel,
		[System.Xml.Serialization.XmlEnum(Name = "Informasjon")]
		Informasjon,
	}
}
