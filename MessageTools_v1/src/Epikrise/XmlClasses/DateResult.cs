namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("DateResult", IsNullable=false)]
	public class DateResult
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DateResultValue", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __DateResultValue;
	}
}
