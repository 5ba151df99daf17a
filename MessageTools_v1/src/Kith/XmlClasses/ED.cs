/*
 * ED is a mixed-content element: its text goes in __MixedValue, and an optional MT attribute is
 * controlled by its own flag. ED derives from an empty abstract type mapped to the schema type
 * named base.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;


	/// <summary>
	/// The @ prefix lets the C# keyword base serve as a class name.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName = "base", Namespace = "http://www.kith.no/xmlstds")]
	[Serializable]
	public abstract class @base
	{
	}

	[XmlType(TypeName = "ED", Namespace = "http://www.kith.no/xmlstds")]
	[EditorBrowsable(EditorBrowsableState.Always)]
	[Serializable]
	public class ED : @base
	{
		[XmlAttribute(AttributeName = "MT", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Namespace = "http://www.kith.no/xmlstds")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public MT __MT;
		
		/// <summary>
		/// Must be true for __MT to be written; XmlSerializer pairs it with __MT by name and sets
		/// it when reading finds the attribute.
		/// </summary>
		[XmlIgnore()]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool __MTSpecified;
		
		/// <summary>
		/// XmlText takes the element's character content, so ED is written as text inside the
		/// element rather than as child elements.
		/// </summary>
		[XmlText(DataType = "string")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __MixedValue;
	}
}
