/*
 * BooleanInfo element that can serve as a document root, holding one Flag child of type BL.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="BooleanInfo", IsNullable=false)]
    [System.SerializableAttribute()]
    public class BooleanInfo {
    
        /// <summary>
        /// Because IsNullable is false, a null __Flag is left out instead of written with xsi:nil.
        /// When the child is present, its boolean still depends on BL's own Specified flag.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(BL), ElementName="Flag", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public BL __Flag;
    }
}
