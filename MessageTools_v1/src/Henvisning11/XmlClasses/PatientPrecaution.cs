/*
 * Maps a PatientPrecaution element to three public fields: the precaution text, a start time and
 * an end time. Each is written as a qualified child element and omitted when null.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("PatientPrecaution", IsNullable=false)]
	public class PatientPrecaution {
        
		/// <summary>
		/// DataType string maps the text to xs:string. An empty string is still written as an empty
		/// element; only null leaves it out.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Precaution", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Precaution;
    
		/// <summary>
		/// Start and end share the Kith TS type, and the class does not compare or order them.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
    
		[System.Xml.Serialization.XmlElementAttribute("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
    
    }
}
