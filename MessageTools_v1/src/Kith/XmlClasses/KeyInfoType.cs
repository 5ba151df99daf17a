/*
 * Maps an element with an Id attribute, seven kinds of repeated child elements, one unmatched
 * child element and text content to and from XML through XmlSerializer. Each child kind has its
 * own collection field, which the serializer fills and reads directly. The public properties are
 * hidden from the serializer and hand callers those same collection objects. Each one creates an
 * empty collection the first time it is read, so code using the properties never sees null, while
 * code reading the fields must allow for it.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="KeyInfoType")]
    public class KeyInfoType
    {
        
        /// <summary>
        /// DataType ID marks the attribute as an XML ID while the C# value stays a string; being
        /// unqualified, it carries no namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="ID")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __Id;
        
        /// <summary>
        /// Type=typeof(string) makes each collection item a string, and XmlElement on a collection
        /// writes each item as its own KeyName element directly inside this element, with no
        /// wrapper element around the list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="KeyName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public KeyNameCollection __KeyNameCollection;
        
        /// <summary>
        /// Each X509Data item becomes one sibling X509Data element; with IsNullable false, a null
        /// field is left out rather than written as a nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(X509Data), ElementName="X509Data", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public X509DataCollection __X509DataCollection;
        
        /// <summary>
        /// Same flat layout: each item becomes one KeyValue element, and order in the collection is
        /// the order in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(KeyValue), ElementName="KeyValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public KeyValueCollection __KeyValueCollection;
        
        /// <summary>
        /// Each RetrievalMethod item is written as its own element, in collection order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(RetrievalMethod), ElementName="RetrievalMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public RetrievalMethodCollection __RetrievalMethodCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PGPData), ElementName="PGPData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public PGPDataCollection __PGPDataCollection;
        
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(SPKIData), ElementName="SPKIData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SPKIDataCollection __SPKIDataCollection;
        
        /// <summary>
        /// Like KeyName, the items are plain strings, and each one becomes one MgmtData element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(string), ElementName="MgmtData", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public MgmtDataCollection __MgmtDataCollection;
        
        /// <summary>
        /// A single XmlElement, not an array, so it has room for at most one child element that
        /// matches none of the named members.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement Any;
        
        /// <summary>
        /// The element's text content is mapped here unconverted, since DataType is string.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute(DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __MixedValue;

        /// <summary>
        /// Plain pass-through with no lazy creation, because a null string simply leaves the Id
        /// attribute out of the output.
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

        /// <summary>
        /// The getter creates and stores an empty collection when the field is null, so a caller
        /// can Add to the result at once; after the first read the field is no longer null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public KeyNameCollection KeyNameCollection
        {
            get
            {
                if ((this.__KeyNameCollection == null))
                {
                    this.__KeyNameCollection = new KeyNameCollection();
                }
                return this.__KeyNameCollection;
            }
            // Setting null is allowed; the next read then stores a fresh empty collection in its
            // place.
            set
            {
                this.__KeyNameCollection = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as KeyNameCollection: the first read stores a new empty
        /// X509DataCollection in the field.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public X509DataCollection X509DataCollection
        {
            get
            {
                if ((this.__X509DataCollection == null))
                {
                    this.__X509DataCollection = new X509DataCollection();
                }
                return this.__X509DataCollection;
            }
            set
            {
                this.__X509DataCollection = value;
            }
        }

        /// <summary>
        /// Lazily created like the others, so reading it on a fresh object returns an empty
        /// collection rather than null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public KeyValueCollection KeyValueCollection
        {
            get
            {
                if ((this.__KeyValueCollection == null))
                {
                    this.__KeyValueCollection = new KeyValueCollection();
                }
                return this.__KeyValueCollection;
            }
            set
            {
                this.__KeyValueCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public RetrievalMethodCollection RetrievalMethodCollection
        {
            get
            {
                if ((this.__RetrievalMethodCollection == null))
                {
                    this.__RetrievalMethodCollection = new RetrievalMethodCollection();
                }
                return this.__RetrievalMethodCollection;
            }
            set
            {
                this.__RetrievalMethodCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public PGPDataCollection PGPDataCollection
        {
            get
            {
                if ((this.__PGPDataCollection == null))
                {
                    this.__PGPDataCollection = new PGPDataCollection();
                }
                return this.__PGPDataCollection;
            }
            set
            {
                this.__PGPDataCollection = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public SPKIDataCollection SPKIDataCollection
        {
            get
            {
                if ((this.__SPKIDataCollection == null))
                {
                    this.__SPKIDataCollection = new SPKIDataCollection();
                }
                return this.__SPKIDataCollection;
            }
            set
            {
                this.__SPKIDataCollection = value;
            }
        }

        /// <summary>
        /// Lazily created on first read, like the other collection properties of this class.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public MgmtDataCollection MgmtDataCollection
        {
            get
            {
                if ((this.__MgmtDataCollection == null))
                {
                    this.__MgmtDataCollection = new MgmtDataCollection();
                }
                return this.__MgmtDataCollection;
            }
            set
            {
                this.__MgmtDataCollection = value;
            }
        }
        
        /// <summary>
        /// Pass-through to the field the serializer fills from the element's text.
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
