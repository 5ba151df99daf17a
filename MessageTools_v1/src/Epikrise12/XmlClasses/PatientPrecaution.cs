/*
 * Maps a PatientPrecaution element for XmlSerializer: the precaution itself as a text child
 * element, plus start and end times as TS objects. Each is a qualified element written in
 * declaration order.
 */
#region using
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml; 
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses; 
#endregion
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
{
[System.SerializableAttribute() , 
System.Xml.Serialization.XmlRootAttribute("PatientPrecaution", IsNullable=false)]

public class PatientPrecaution
	    {
		/// <summary>
		/// DataType="string" keeps the text as it is, escaped for XML. A null value leaves out the
		/// Precaution element, while an empty string writes an empty one.
		/// </summary>
		[XmlElement("Precaution", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Precaution")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Precaution;
		/// <summary>
		/// The two times are separate TS fields and are not compared here, so either may be set
		/// alone.
		/// </summary>
		[XmlElement("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
		[XmlElement("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

			} // PatientPrecaution
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
