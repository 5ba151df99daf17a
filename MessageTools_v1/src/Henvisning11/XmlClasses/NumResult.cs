/*
 * Pairs a coded comparison with a PQ value to form a numeric result, which ResultItem holds
 * alongside its other result forms.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("NumResult", Namespace="", IsNullable=false)]
    [Serializable()]
    public class NumResult {
        
        /// <summary>
        /// Written before the value because the serializer follows field order. Leaving it null
        /// omits the element, so only the bare value is sent.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("ArithmeticComp", typeof(CS), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ArithmeticComp;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("NumResultValue", typeof(PQ), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __NumResultValue;
    }
}
