/*
 * Maps an Origin element for XmlSerializer to a Role code of the CS type followed by an HCP
 * object. Both are qualified child elements, written in that order and omitted when null.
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
/// The XmlRoot name matters only when an Origin is the document root. When it is nested, as under
/// InfItem, the element name comes from the parent's field.
/// </summary>
[System.SerializableAttribute() , 
System.Xml.Serialization.XmlRootAttribute("Origin", IsNullable=false)]

public class Origin
	    {
		[XmlElement("Role", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;
		[XmlElement("HCP", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.HCP), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.HCP __HCP;

			} // Origin
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
