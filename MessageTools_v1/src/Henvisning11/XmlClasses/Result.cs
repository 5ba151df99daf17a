/*
 * Holds a coded heading plus a result given both as free text and as a CV code, and it is the only
 * content of TextResult.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("Result", Namespace="", IsNullable=false)]
    [Serializable()]
    public class Result {
        
        /// <summary>
        /// Heading uses CS while TextCode uses CV, so the two codes need objects of different
        /// types.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Heading", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Heading;
        
        /// <summary>
        /// The text and the code are separate fields with no link between them. Either, both or
        /// neither may be set, and only the ones that are not null are written.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("TextResultValue", DataType="string", Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public string __TextResultValue;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("TextCode", typeof(CV), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __TextCode;
    }
}
