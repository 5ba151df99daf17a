/*
 * Maps the CopyDestRole element as three CS children: MsgType, ReqComMethod and ActComMethod. They
 * are held in public fields that the serializer reads and writes directly, and the class has no
 * properties, collections or other logic.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="CopyDestRole", IsNullable=false)]
    [System.Serializable()]
    public class CopyDestRole
    {
        /// <summary>
        /// IsNullable=false on each field means a null value leaves its element out entirely. Any
        /// of the three children can therefore be missing from the written XML, and a missing one
        /// reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="MsgType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ReqComMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ReqComMethod;
        /// <summary>
        /// ReqComMethod and ActComMethod are separate CS fields. Nothing in the class relates or
        /// compares them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ActComMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ActComMethod;
    }
}
