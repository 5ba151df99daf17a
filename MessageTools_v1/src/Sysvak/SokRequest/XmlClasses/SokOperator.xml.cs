/*
 * Two-value enum whose members are each written to XML as their own name via XmlEnum.
 */
using System;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Sysvak.SokRequest.XmlClasses
{
	[Serializable]
	public enum SokOperator
	{
		[XmlEnum(Name="Noyaktig")]
		Noyaktig,
		[XmlEnum(Name="BegynnerMed")]
		BegynnerMed,
	}
}
