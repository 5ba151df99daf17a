/*
 * Maps an element with optional PGPKeyID and PGPKeyPacket children holding binary data, plus any
 * number of unmatched child elements. XmlSerializer uses the fields, and the properties pass
 * straight through to them. There is no text member, so text content has no field to go to.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="PGPDataType")]
    public class PGPDataType
    {
        
        /// <summary>
        /// DataType base64Binary makes the serializer write the byte array as base64 text and
        /// decode it back on read; a null array leaves the element out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PGPKeyID", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public byte[] __PGPKeyID;
        
        /// <summary>
        /// Same base64 handling as PGPKeyID; each of the two is written at most once.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="PGPKeyPacket", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public byte[] __PGPKeyPacket;
        
        /// <summary>
        /// An array, so all unmatched child elements are kept, not just one.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement[] Any;

        /// <summary>
        /// Returns the stored array itself, so changing its bytes changes what is serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] PGPKeyID
        {
            get
            {
                return this.__PGPKeyID;
            }
            set
            {
                this.__PGPKeyID = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] PGPKeyPacket
        {
            get
            {
                return this.__PGPKeyPacket;
            }
            set
            {
                this.__PGPKeyPacket = value;
            }
        }
    }
}
