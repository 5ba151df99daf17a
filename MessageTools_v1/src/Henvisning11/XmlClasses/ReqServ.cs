/*
 * Maps a ReqServ element to public fields for XmlSerializer. These are a coded service type,
 * purpose and priority, a request date, a free-text comment, and a nested Service element with
 * further coded detail.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("ReqServ", IsNullable=false)]
	public class ReqServ {
        
		/// <summary>
		/// Uses the short EditorBrowsable attribute name, which C# resolves to the same
		/// EditorBrowsableAttribute as on the other fields.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ServType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ServType;
    
		[System.Xml.Serialization.XmlElementAttribute("Purpose", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Purpose;
    
		/// <summary>
		/// ReqDate uses the Kith TS type, unlike the coded fields around it, which use CS.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ReqDate", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ReqDate;
    
		[System.Xml.Serialization.XmlElementAttribute("Priority", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Priority;
    
		/// <summary>
		/// Comment sets no DataType, so the serializer uses its default string mapping. An empty
		/// string is written as an empty element, and null is omitted.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Comment", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public string __Comment;
    
		/// <summary>
		/// Points to the Service class in this namespace, whose own fields are serialized as
		/// children of this element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Service", typeof(Service), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Service __Service;
    
    }
}
