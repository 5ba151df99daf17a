/*
 * Maps an element with URI and Type attributes and an optional Transforms child. The two
 * attributes are plain string pass-throughs. The Transforms property creates an empty Transforms
 * object the first time it is read. Because a non-null field is serialized, that read alone makes
 * a Transforms element appear in the output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RetrievalMethodType")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class RetrievalMethodType
    {
        
        /// <summary>
        /// Both attributes are unqualified anyURI values kept as strings; a null one is left out of
        /// the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="URI", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __URI;
        
        /// <summary>
        /// A second anyURI attribute, held and passed through the same way as URI.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Type", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="anyURI")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Type;
        
        /// <summary>
        /// A single child object, written as one Transforms element when non-null and omitted when
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(Transforms), ElementName="Transforms", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Transforms __Transforms;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string URI
        {
            get
            {
                return this.__URI;
            }
            set
            {
                this.__URI = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string Type
        {
            get
            {
                return this.__Type;
            }
            set
            {
                this.__Type = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Transforms Transforms
        {
            get
            {
                // To learn whether a Transforms child exists without creating one, check
                // __Transforms rather than this property.
                if ((this.__Transforms == null))
                {
                    this.__Transforms = new Transforms();
                }
                return this.__Transforms;
            }
            set
            {
                this.__Transforms = value;
            }
        }
    }
}
