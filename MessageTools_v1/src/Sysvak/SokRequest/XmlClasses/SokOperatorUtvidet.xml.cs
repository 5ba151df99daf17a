/*
 * Holds SokOperator's two values plus LignerPa, each serialized by XmlEnum under its own member
 * name.
 */
using System;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.XmlClasses
{
	[Serializable]
	public enum SokOperatorUtvidet
	{
		[XmlEnum(Name="Noyaktig")]
		Noyaktig,
		[XmlEnum(Name="BegynnerMed")]
		BegynnerMed,
		[XmlEnum(Name="LignerPa")]
		LignerPa,
	}
}
