/*
 * Holds two free-text fields, a description and a comment, as child elements for XML
 * serialization. Each is omitted from the output when null, so an empty instance writes an element
 * with no children.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("Observation", Namespace="", IsNullable=false)]
    [Serializable()]
    public class Observation {
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Description", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Description;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Comment", typeof(string), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __Comment;
    }
}
