/*
 * Maps a TransportArr element to five child elements: responsibility, status and escort codes, a
 * transport requirement value and a free-text comment.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel; // EditorBrowsable, EditorBrowsableState
using System.Xml;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
	#region TransportArr class

    #pragma warning disable CS0108

    [Serializable]
    [XmlRootAttribute( ElementName="TransportArr", IsNullable=false)]
    public class TransportArr
    {
	/// <summary>
	/// All fields start null. With IsNullable = false, a null field is left out of the XML rather
	/// than written as a nil element.
	/// </summary>
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Responsibility",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __Responsibility; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="Status",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __Status; 
	/// <summary>
	/// Unlike the other codes here, this field uses the CV type from the Kith XmlClasses namespace,
	/// the same item type CVCollection holds.
	/// </summary>
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CV), ElementName="TransportRequirement",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CV __TransportRequirement; 
	[XmlElement( Type = typeof(Messages.Kith.XmlClasses.CS), ElementName="EscortRequired",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public Messages.Kith.XmlClasses.CS __EscortRequired; 
	/// <summary>
	/// Type = typeof(string) matches the field type, so the comment is written as plain element
	/// text.
	/// </summary>
	[XmlElement( Type = typeof(string), ElementName="Comment",Form = XmlSchemaForm.Qualified, IsNullable = false)]
	[EditorBrowsable( EditorBrowsableState.Advanced)]
	public string __Comment; 


    }

    #pragma warning restore CS0108

    #endregion
}
