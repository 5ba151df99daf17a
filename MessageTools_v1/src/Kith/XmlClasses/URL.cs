/*
 * URL element whose V attribute holds an anyURI string. The value is reachable both as the
 * serialized field __V and as the V property that the one-argument constructor sets.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
	using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;


	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[XmlType(TypeName = "URL", Namespace = "http://www.kith.no/xmlstds")]
	[Serializable]
	public class URL : ConvertToTypeBase, IUrl, IConvertToType
	{
		[XmlAttribute(AttributeName = "V", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "anyURI", Namespace = "http://www.kith.no/xmlstds")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __V;

		/// <summary>
		/// XmlSerializer needs this public parameterless constructor to create instances while
		/// reading.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		public URL()
		{
		}

		[System.Diagnostics.DebuggerStepThrough()]
		public URL(string v)
		{
			this.V = v;
		}

		/// <summary>
		/// XmlIgnore stops V from being serialized a second time. It reads and writes __V directly,
		/// without validating the URI.
		/// </summary>
		[XmlIgnore()]
		public string V
		{
			get { return this.__V; }
			set { this.__V = value; }
		}
	}
}
