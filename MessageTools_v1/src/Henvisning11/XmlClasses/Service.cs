/*
 * Maps the Service element that ReqServ uses as a child to three coded fields for XmlSerializer.
 * Two of them use the Kith CV type and one uses CS.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses
{
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlRootAttribute("Service", IsNullable=false)]
	public class Service {
        
		/// <summary>
		/// ServId and MedSpeciality share the CV type but are written as separate qualified
		/// elements. Either may be null, and a null one is then left out.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ServId", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __ServId;
    
		[System.Xml.Serialization.XmlElementAttribute("MedSpeciality", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __MedSpeciality;
    
		/// <summary>
		/// AdmCat uses CS rather than CV, so it is built and read with the other Kith type.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("AdmCat", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AdmCat;
    
    }
}
