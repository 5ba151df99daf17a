/*
 * Epikrise12 is the root of the message object graph. XmlSerializer reads and writes it as a
 * Message element whose children are the message type, two version strings, the generation time, a
 * message id, a status and the ServRprt that carries the rest of the content. Beyond what it
 * inherits from ConvertToTypeBase, it adds no logic of its own.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise12.XmlClasses {
    
    
    /// <summary>
    /// The class name and the root element name differ, so the XML root is Message even though the
    /// C# type is Epikrise12.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(ElementName="Message", IsNullable=false)]
    public class Epikrise12 : Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.ConvertToTypeBase {
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        /// <summary>
        /// Version values are kept as plain strings; nothing in this class parses or checks them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MsgVersion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MsgVersion;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="MIGversion", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MIGversion;

        /// <summary>
        /// GenDate uses the Kith TS type rather than DateTime, so its text form is whatever TS
        /// writes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="GenDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __GenDate;

        /// <summary>
        /// MsgId is a free string; this class does not generate or check it.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MsgId", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MsgId;

        /// <summary>
        /// A null Status, like any null field here, is left out of the XML because IsNullable is
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Status", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Status;

        /// <summary>
        /// ServRprt is a single element, not a collection, so this class holds at most one service
        /// report.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(ServRprt), ElementName="ServRprt", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServRprt __ServRprt;
    }
}
