/*
 * Maps an element with Id, MimeType and Encoding attributes, at most one unmatched child element
 * and text content. Each of these is stored in a field that XmlSerializer reads and writes
 * directly. The properties only pass values to and from those fields and are hidden from the
 * serializer, so each value appears once in the XML. No member creates anything on read, so every
 * value can be null, and a null attribute field is left out of the output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ObjectType")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class ObjectType
    {
        
        /// <summary>
        /// Unqualified attribute typed as an XML ID but held as a string.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Typed as a plain string, unlike Encoding, which is anyURI; both are unqualified
        /// attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="MimeType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __MimeType;
        
        /// <summary>
        /// anyURI only affects the schema type; the C# value is an ordinary string, and the class
        /// performs no check on it.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Encoding", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Encoding;
        
        /// <summary>
        /// Only one unmatched child element fits, because the field is a single XmlElement rather
        /// than an array.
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
        /// Pass-through with no default, so reading it before a value is set or read from XML gives
        /// null.
        /// </summary>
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
        public string MimeType
        {
            get
            {
                return this.__MimeType;
            }
            set
            {
                this.__MimeType = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Encoding
        {
            get
            {
                return this.__Encoding;
            }
            set
            {
                this.__Encoding = value;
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
