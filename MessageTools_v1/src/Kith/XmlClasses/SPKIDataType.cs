/*
 * Maps an element made of repeated SPKISexp children with binary content, plus one unmatched child
 * element. The collection of binary items is created lazily by its property, while XmlSerializer
 * works on the fields.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SPKIDataType")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class SPKIDataType
    {
        
        /// <summary>
        /// Type=typeof(byte[]) marks each collection item as a byte array, and each item is written
        /// as its own SPKISexp element in base64.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(byte[]), ElementName="SPKISexp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SPKISexpCollection __SPKISexpCollection;
        
        /// <summary>
        /// A single XmlElement, so at most one unmatched child element is kept.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement Any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SPKISexpCollection SPKISexpCollection
        {
            get
            {
                // The first read creates an empty collection, so Add can be called on the result
                // at once.
                if ((this.__SPKISexpCollection == null))
                {
                    this.__SPKISexpCollection = new SPKISexpCollection();
                }
                return this.__SPKISexpCollection;
            }
            set
            {
                this.__SPKISexpCollection = value;
            }
        }
    }
}
