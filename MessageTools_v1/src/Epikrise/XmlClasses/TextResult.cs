namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("TextResult", IsNullable=false)]
	public class TextResult
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Result", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Result), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Result __Result;
	}
}
