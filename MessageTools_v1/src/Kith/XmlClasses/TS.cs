/*
 * Wraps the V attribute of a TS element as raw text.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;


	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName = "TS", Namespace = "http://www.kith.no/xmlstds")]
	[Serializable]
	public class TS
	{
		/// <summary>
		/// No DataType and no Specified flag: the value is neither parsed nor checked as a date,
		/// and a null value leaves V out.
		/// </summary>
		[XmlAttribute(AttributeName = "V", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "http://www.kith.no/xmlstds")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __V;
	}
}
