/*
 * Groups three coded values, all of the shared CS type, into one element for XML serialization.
 * Any value left null is omitted from the output.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("CopyDestRole", Namespace="", IsNullable=false)]
    [Serializable()]
    public class CopyDestRole {
        
        /// <summary>
        /// All three fields share the CS type and differ in the XML only by element name, so a
        /// value assigned to the wrong field still serializes without error. Reordering these
        /// fields can change the order in which the serializer writes the elements.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("MsgType", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ReqComMethod", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ReqComMethod;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ActComMethod", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ActComMethod;
    }
}
