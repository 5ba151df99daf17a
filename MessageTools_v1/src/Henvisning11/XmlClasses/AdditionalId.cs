/*
 * Holds one identifier and its coded type for XML serialization, with each public field written as
 * a qualified child element. Because IsNullable is false, a null field is left out of the written
 * XML instead of being written as nil, so an empty instance serializes as an AdditionalId element
 * with no children.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("AdditionalId", Namespace="", IsNullable=false)]
    [Serializable()]
    public class AdditionalId {
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Id", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Id;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Type", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
    }
}
