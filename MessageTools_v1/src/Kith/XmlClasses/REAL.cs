/*
 * XML-serializable double carried in the V attribute of a REAL element.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;


	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName = "REAL", Namespace = "http://www.kith.no/xmlstds")]
	[Serializable]
	public class REAL
	{
		[XmlAttribute(AttributeName = "V", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "double", Namespace = "http://www.kith.no/xmlstds")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public double __V;
		
		/// <summary>
		/// If this is left false, V is omitted even when __V holds a value such as 0.0, which could
		/// not otherwise be told apart from an absent value.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __VSpecified;
	}
}
