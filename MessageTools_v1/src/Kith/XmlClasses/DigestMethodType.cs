/*
 * Maps one element to and from XML through XmlSerializer: its Algorithm attribute, every child
 * element the serializer cannot match to a named member, and its text content. The serializer
 * reads and writes the public double-underscore fields and the Any array. The same-named
 * properties pass values straight through to those fields and are hidden from serialization, so
 * each value is written once.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="DigestMethodType")]
    public class DigestMethodType
    {
        
        /// <summary>
        /// An unqualified attribute, so it is written without a namespace prefix; anyURI still
        /// leaves the value a plain string, and a null value leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Algorithm", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Algorithm;
        
        /// <summary>
        /// An array, so every unmatched child element is kept, in document order, rather than just
        /// one.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement[] Any;
        
        /// <summary>
        /// Receives the element's text content as one string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        /// <summary>
        /// XmlIgnore keeps this wrapper out of the XML, so the value is written only from the
        /// field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Algorithm
        {
            get
            {
                return this.__Algorithm;
            }
            set
            {
                this.__Algorithm = value;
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
