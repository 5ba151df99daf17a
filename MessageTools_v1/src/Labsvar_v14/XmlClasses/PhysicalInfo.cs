/*
 * PhysicalInfo element with one Quantity child of type PQ.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="PhysicalInfo", IsNullable=false)]
    [System.SerializableAttribute()]
    public class PhysicalInfo {
    
        /// <summary>
        /// A null __Quantity gives an empty PhysicalInfo element, because IsNullable set to false
        /// leaves the child out instead of writing xsi:nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PQ), ElementName="Quantity", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PQ __Quantity;
    }
}
