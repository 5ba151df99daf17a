/*
 * Maps an InfItem element to public fields for XmlSerializer. Each field becomes one
 * namespace-qualified child element, and a field left null is left out of the output.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	/// <summary>
	/// XmlRoot sets the element name only when an InfItem is serialized as the root; when nested,
	/// the parent member's attribute decides the name.
	/// </summary>
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("InfItem", IsNullable=false)]
	public class InfItem {
        
		/// <summary>
		/// IsNullable=false omits a null field instead of writing it with xsi:nil. EditorBrowsable
		/// Advanced hides these double-underscore fields from default IntelliSense listings.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ResultItem", typeof(ResultItem), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public ResultItem __ResultItem;
    
		/// <summary>
		/// Medication and Observation are separate fields like ResultItem, and this class puts no
		/// rule on how many of the three are set at once.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Medication", typeof(Medication), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Medication __Medication;
    
		[System.Xml.Serialization.XmlElementAttribute("Observation", typeof(Observation), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Observation __Observation;
    
		/// <summary>
		/// The Type element carries a Kith CS value; the field name has a prefix, but the XML
		/// element is named Type.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Type", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
    
		/// <summary>
		/// StartDateTime, EndDateTime and OrgDate share the Kith TS type and differ only in element
		/// name. Each is set and read on its own, and nothing here compares them.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
    
		[System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
    
		[System.Xml.Serialization.XmlElementAttribute("OrgDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __OrgDate;
    
    }
}
