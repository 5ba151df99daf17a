/*
 * Maps a RefDoc element to public fields for XmlSerializer. The fields cover when the referenced
 * document was issued and its message type, how to identify and describe it, and where its data
 * is. That data can be given as a file reference string and as a Content block of raw XML.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("RefDoc", IsNullable=false)]
	public class RefDoc {
        
		/// <summary>
		/// IssueDate, MsgType and Compression use the Kith TS and CS types. When null they are left
		/// out of the output, because IsNullable is false.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("IssueDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;
    
		[System.Xml.Serialization.XmlElementAttribute("MsgType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
    
		/// <summary>
		/// Id, MimeType and Description are plain strings mapped to xs:string. Nothing checks their
		/// format here, so a value is written exactly as set.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Id", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Id;
    
		[System.Xml.Serialization.XmlElementAttribute("MimeType", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __MimeType;
    
		[System.Xml.Serialization.XmlElementAttribute("Description", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="string")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Description;
    
		[System.Xml.Serialization.XmlElementAttribute("Compression", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Compression;
    
		/// <summary>
		/// DataType anyURI sets the schema type of FileReference, while the field itself stays an
		/// ordinary string.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("FileReference", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false, DataType="anyURI")]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __FileReference;
    
		/// <summary>
		/// Content wraps arbitrary child elements through its XmlAnyElement array. This class sets
		/// no rule on whether Content, FileReference or both are filled.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Content", typeof(Content), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Content __Content;
    
    }
}
