/*
 * Maps an element with an Algorithm attribute, one unmatched child element, repeated XPath string
 * children and text content. The XPath list is created on the first read of its property. The
 * other members pass straight to their fields, which XmlSerializer reads and writes.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="TransformType")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class TransformType
    {
        
        /// <summary>
        /// Unqualified anyURI attribute stored as a string; null leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Algorithm", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Algorithm;
        
        /// <summary>
        /// A single XmlElement, so only one child element that matches no named member is kept
        /// here.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement Any;
        
        /// <summary>
        /// Each string in the collection becomes one XPath element, so two items give two sibling
        /// XPath elements; an empty collection writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="XPath", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public XPathCollection __XPathCollection;
        
        /// <summary>
        /// The element's text content is mapped to this string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __MixedValue;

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
        public XPathCollection XPathCollection
        {
            get
            {
                // Creates and stores an empty collection on first read, so items can be added
                // straight away.
                if ((this.__XPathCollection == null))
                {
                    this.__XPathCollection = new XPathCollection();
                }
                return this.__XPathCollection;
            }
            set
            {
                this.__XPathCollection = value;
            }
        }
        
        /// <summary>
        /// Pass-through to the text field; nothing is created on read.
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
