/*
 * Wraps a single Result as the Result child element so that ResultItem can hold a text result. If
 * Result is null, an empty TextResult element is written.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("TextResult", Namespace="", IsNullable=false)]
    [Serializable()]
    public class TextResult {
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Result", typeof(Result), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Result __Result;
    }
}
