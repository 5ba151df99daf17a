namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	using System.ComponentModel;
	using System.Xml.Serialization;
	using System;
	
	/// <remarks/>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("Medication", IsNullable=false)]
	public class Medication
	{
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DrugId", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __DrugId;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DosageCoded", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __DosageCoded;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Comment", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(string), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __Comment;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Status", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Form", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __Form;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("RouteOfAdm", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __RouteOfAdm;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("IntendedDuration", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __IntendedDuration;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("QuantitySupplied", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __QuantitySupplied;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("UnitDose", Form=System.Xml.Schema.XmlSchemaForm.Qualified, Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __UnitDose;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("DosageText", Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string", IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] public string __DosageText;
	}
}
