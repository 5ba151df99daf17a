/*
 * XML-serializable boolean carried in the V attribute of a BL element, with a flag that decides
 * whether the attribute is written.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;


	[XmlType(TypeName = "BL", Namespace = "http://www.kith.no/xmlstds")]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[Serializable]
	public class BL
	{
		[XmlAttribute(AttributeName = "V", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean", Namespace = "http://www.kith.no/xmlstds")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __V;
		
		/// <summary>
		/// XmlSerializer pairs this with __V by the name-plus-Specified convention. When it is
		/// false, V is left out on write, and reading sets it true only when V is present.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VSpecified;
	}
}
