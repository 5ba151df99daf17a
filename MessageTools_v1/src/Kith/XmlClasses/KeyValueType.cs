/*
 * Maps an element that can hold one DSAKeyValue child, one RSAKeyValue child, one unmatched child
 * element and text content. XmlSerializer uses the fields, and the properties are hidden from it.
 * Both key properties create an empty object the first time they are read and store it in the
 * field. A non-null field is written as an element, so reading a property just to inspect it adds
 * that child to the output; test the double-underscore field for null instead.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KeyValueType")]
    public class KeyValueType
    {
        
        /// <summary>
        /// A single object, not a collection: it is written as one DSAKeyValue element when
        /// non-null and left out when null, because IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(DSAKeyValue), ElementName="DSAKeyValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public DSAKeyValue __DSAKeyValue;
        
        /// <summary>
        /// Same rule as DSAKeyValue: present in the XML exactly when this field is non-null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RSAKeyValue), ElementName="RSAKeyValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RSAKeyValue __RSAKeyValue;
        
        /// <summary>
        /// Only one unmatched child element fits, since this is a single XmlElement.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement Any;
        
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DSAKeyValue DSAKeyValue
        {
            get
            {
                // Storing the new object means an empty DSAKeyValue element will now be serialized
                // even if nothing is set on it.
                if ((this.__DSAKeyValue == null))
                {
                    this.__DSAKeyValue = new DSAKeyValue();
                }
                return this.__DSAKeyValue;
            }
            set
            {
                this.__DSAKeyValue = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RSAKeyValue RSAKeyValue
        {
            get
            {
                // Same side effect as the DSA getter: the first read makes the field non-null.
                if ((this.__RSAKeyValue == null))
                {
                    this.__RSAKeyValue = new RSAKeyValue();
                }
                return this.__RSAKeyValue;
            }
            set
            {
                this.__RSAKeyValue = value;
            }
        }
        
        /// <summary>
        /// Pass-through to the text-content field; nothing is created on read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string MixedValue
        {
            get
            {
                return this.__MixedValue;
            }
            set
            {
                this.__MixedValue = value;
            }
        }
    }
}
