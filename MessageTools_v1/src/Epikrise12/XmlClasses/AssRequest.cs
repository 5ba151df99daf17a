/*
 * Binds an AssRequest element for XmlSerializer through three public fields: IssueDate as a TS
 * object, MsgType as a CS object and Id as a string, each written as a qualified child element.
 * The serializer writes them in the order the fields are declared, so moving a field changes the
 * element order in the output.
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
System.Xml.Serialization.XmlRootAttribute("AssRequest", IsNullable=false)]

public class AssRequest
	    {
		[XmlElement("IssueDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __IssueDate;
		[XmlElement("MsgType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
		/// <summary>
		/// Being non-nullable, a null Id produces no Id element at all, while an empty string still
		/// produces an empty one.
		/// </summary>
		[XmlElement("Id", DataType="string", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, ElementName="Id")]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public string __Id;

			} // AssRequest
}//Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses
