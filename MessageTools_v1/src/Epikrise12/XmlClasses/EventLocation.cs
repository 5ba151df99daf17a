/*
 * Maps an EventLocation element for XmlSerializer: a Role code of the CS type, start and end times
 * of the TS type, and a nested Location object, each a qualified child element written in
 * declaration order. A null field is skipped when writing, and an absent element leaves its field
 * null after reading.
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
/// <summary>
/// XmlRoot names the element only when an EventLocation is serialized as the document root. When it
/// is nested inside another class, the parent field's XmlElement name is used instead.
/// </summary>
[System.SerializableAttribute() , 
System.Xml.Serialization.XmlRootAttribute("EventLocation", IsNullable=false)]

public class EventLocation
	    {
		[XmlElement("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
		[XmlElement("StartDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;
		[XmlElement("EndDateTime", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;
		/// <summary>
		/// The typeof argument ties the Location element to the Location class, whose own fields
		/// then become children of that element.
		/// </summary>
		[XmlElement("Location", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Location), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Location __Location;

			} // EventLocation
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
