/*
 * Interval element bounded by a Low and a High PQ.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="Interval", IsNullable=false)]
    [System.SerializableAttribute()]
    public class Interval {
    
        /// <summary>
        /// A null bound is left out, so an Interval may carry one bound, both or neither.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PQ), ElementName="Low", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PQ __Low;
        
        /// <summary>
        /// Nothing here checks that High is not below Low; the two bounds are serialized
        /// independently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PQ), ElementName="High", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PQ __High;
    }
}
