/*
 * Binds a RefDoc element for XmlSerializer. IssueDate, MsgType and Id are laid out as in
 * AssRequest, followed by MimeType and Description strings, a Compression code, a FileReference
 * URI string and a nested Content object. FileReference and Content are ordinary optional fields,
 * so the serializer writes whichever are non-null, and this class requires neither.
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
System.Xml.Serialization.XmlRootAttribute("RefDoc", IsNullable=false)]

public class RefDoc
	    {
		[XmlElement("IssueDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;
		[XmlElement("MsgType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
		[XmlElement("Id", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Id")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Id;
		/// <summary>
		/// MimeType and Description are free text, and nothing here checks MimeType against
		/// Compression or the content.
		/// </summary>
		[XmlElement("MimeType", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="MimeType")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __MimeType;
		[XmlElement("Description", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Description")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Description;
		[XmlElement("Compression", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Compression;
		/// <summary>
		/// DataType="anyURI" maps the field to the XML Schema anyURI type, while the value stays a
		/// plain string in code.
		/// </summary>
		[XmlElement("FileReference", DataType="anyURI", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="FileReference")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __FileReference;
		/// <summary>
		/// Content keeps whatever child elements it holds as raw XmlElement nodes, so embedded XML
		/// placed here is carried through without being mapped to classes.
		/// </summary>
		[XmlElement("Content", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Content), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses.Content __Content;

			} // RefDoc
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
