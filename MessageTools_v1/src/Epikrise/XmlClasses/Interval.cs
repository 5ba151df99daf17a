namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("Interval", IsNullable=false)]
	public class Interval
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Low", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __Low;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("High", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __High;
	}
}
