namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("Observation", IsNullable=false)]
	public class Observation
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Description", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public object __Description;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Comment", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(string), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __Comment;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("CodedDescr", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(CodedDescr), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public CodedDescr __CodedDescr;
	}
}
