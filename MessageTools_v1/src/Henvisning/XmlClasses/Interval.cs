/*
 * Maps an Interval element with Low and High children, both typed as PQ, for XmlSerializer; the
 * two bounds are separate fields and neither is required by the code, so an interval may carry
 * either, both or none.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Henvisning.XmlClasses {
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Interval", IsNullable=false)]
    public class Interval {
        
        /// <summary>
        /// A null Low writes no Low element at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), ElementName="Low", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __Low;
        
        /// <summary>
        /// Likewise, reading XML without High leaves this null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ), ElementName="High", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.PQ __High;
    }
}
