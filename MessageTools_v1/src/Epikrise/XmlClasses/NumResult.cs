namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("NumResult", IsNullable=false)]
	public class NumResult
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("ArithmeticComp", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ArithmeticComp;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("NumResultValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __NumResultValue;
	}
}
