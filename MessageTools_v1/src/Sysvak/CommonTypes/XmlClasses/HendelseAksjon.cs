/*
 * Two-value enum whose XmlEnum names equal the member names, so XML carries Registrering or
 * Sletting.
 */
using System;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.CommonTypes.XmlClasses
{
	[Serializable]
	public enum HendelseAksjon
	{
		[XmlEnum(Name="Registrering")]
		Registrering,
		[XmlEnum(Name="Sletting")]
		Sletting,
	}
}
