/*
 * Describes a CopyDestRole element with three CS-typed children: MsgType, ReqComMethod and
 * ActComMethod. XmlSerializer reads each child into the matching field and, when writing, emits
 * only the fields that are not null.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar.XmlClasses
{
    using System.Xml.Serialization;


    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName = "CopyDestRole", IsNullable = false)]
    public class CopyDestRole
    {
        /// <summary>
        /// Each CS value is serialized through that class's own mapping, nested inside its named
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("MsgType", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;

        /// <summary>
        /// ReqComMethod and ActComMethod share a type but are separate elements, and this class
        /// never copies a value from one to the other.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ReqComMethod", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ReqComMethod;

        [System.Xml.Serialization.XmlElementAttribute("ActComMethod", typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ActComMethod;
    }
}
