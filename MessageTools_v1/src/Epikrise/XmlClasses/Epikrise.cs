/*
 * Defines the top-level epicrisis message as XmlSerializer reads and writes it. The root element
 * is named Message, not Epikrise. It holds a coded message type, two version strings, a generation
 * timestamp, a message id and one ServRprt subtree that carries the report body. Every element is
 * a public field with no wrapper properties, so callers read and set the fields directly. Any
 * behaviour beyond this mapping comes from ConvertToTypeBase.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Epikrise.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
	
	
    [System.Serializable]
    [System.Xml.Serialization.XmlRootAttribute("Message", IsNullable=false)]
    public class Epikrise: ConvertToTypeBase
    {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "Type", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;
        
        /// <summary>
        /// Both version fields are kept as raw text with DataType string, so no format check
        /// happens on reading or writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MsgVersion", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MsgVersion;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MIGversion", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MIGversion;
        
        /// <summary>
        /// Typed as the shared TS class rather than DateTime, so the serializer applies no date
        /// format of its own to this element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "GenDate", Type = typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __GenDate;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "MsgId", DataType="string", IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __MsgId;
        
        /// <summary>
        /// Only one ServRprt element is mapped. A null field leaves it out of the output because
        /// IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "ServRprt", Type = typeof(ServRprt), IsNullable=false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ServRprt __ServRprt;
    }
} 
