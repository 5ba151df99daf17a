/*
 * Maps an element with Target and Id attributes, one unmatched child element and text content.
 * Every member is a plain pass-through between a serialized field and a property hidden from
 * XmlSerializer. Nothing is created on read, so each value stays null until it is set or read from
 * XML.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SignaturePropertyType")]
    public class SignaturePropertyType
    {
        
        /// <summary>
        /// Unqualified anyURI attribute kept as a string; this class performs no check on its form.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Target", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Target;
        
        /// <summary>
        /// An XML ID-typed attribute held as a string; null omits it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Single XmlElement, so only one child element that matches no named member is kept.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement Any;
        
        /// <summary>
        /// The element's text content is mapped to this string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        /// <summary>
        /// Pass-through; a null value here means no Target attribute is written.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Target
        {
            get
            {
                return this.__Target;
            }
            set
            {
                this.__Target = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Id
        {
            get
            {
                return this.__Id;
            }
            set
            {
                this.__Id = value;
            }
        }
        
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
