/*
 * Pairs two PQ values as the Low and High child elements, and ResultItem holds the pair as one of
 * its result forms.
 */
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using System.ComponentModel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning11.XmlClasses {
    [XmlRootAttribute("Interval", Namespace="", IsNullable=false)]
    [Serializable()]
    public class Interval {
        
        /// <summary>
        /// Each bound is independent of the other. A null bound is omitted, so an interval can
        /// carry only one end, and no code here relates the two values to each other.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("Low", typeof(PQ), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __Low;
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [XmlElement("High", typeof(PQ), Form=System.Xml.Schema.XmlSchemaForm.Qualified, IsNullable=false)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __High;
    }
}
