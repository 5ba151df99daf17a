/*
 * Maps an element that can carry one X509IssuerSerial child, X509SKI, X509SubjectName,
 * X509Certificate and X509CRL children, each at most once, plus one unmatched child element.
 * XmlSerializer works on the fields. The byte-array members are written as base64 text, and they
 * and the subject name are plain pass-throughs. Only X509IssuerSerial creates its object on first
 * read. That read then makes its element appear when the object is serialized.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.Xml;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="X509DataType")]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public class X509DataType
    {
        
        /// <summary>
        /// A nested object rather than a string, so the issuer name and serial number are written
        /// together inside one X509IssuerSerial element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(X509IssuerSerialType), ElementName="X509IssuerSerial", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public X509IssuerSerialType __X509IssuerSerial;
        
        /// <summary>
        /// DataType base64Binary makes the serializer encode the bytes as base64 on write and
        /// decode them on read; a null array writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="X509SKI", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public byte[] __X509SKI;
        
        /// <summary>
        /// A plain string child element; null leaves it out because IsNullable is false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="X509SubjectName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __X509SubjectName;
        
        /// <summary>
        /// Holds raw bytes; callers supply the decoded bytes, and XmlSerializer converts them to
        /// and from base64 text.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="X509Certificate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public byte[] __X509Certificate;
        
        /// <summary>
        /// Same base64 handling as X509Certificate, and likewise omitted when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="X509CRL", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public byte[] __X509CRL;
        
        /// <summary>
        /// A single XmlElement, so at most one unmatched child element is kept.
        /// </summary>
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public XmlElement Any;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public X509IssuerSerialType X509IssuerSerial
        {
            get
            {
                // Reading this on a fresh object stores an empty X509IssuerSerialType, after which
                // an X509IssuerSerial element with no children is written; read __X509IssuerSerial
                // to test whether one is present.
                if ((this.__X509IssuerSerial == null))
                {
                    this.__X509IssuerSerial = new X509IssuerSerialType();
                }
                return this.__X509IssuerSerial;
            }
            set
            {
                this.__X509IssuerSerial = value;
            }
        }

        /// <summary>
        /// Returns the stored array itself, so changing its bytes changes what will be serialized.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] X509SKI
        {
            get
            {
                return this.__X509SKI;
            }
            set
            {
                this.__X509SKI = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string X509SubjectName
        {
            get
            {
                return this.__X509SubjectName;
            }
            set
            {
                this.__X509SubjectName = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] X509Certificate
        {
            get
            {
                return this.__X509Certificate;
            }
            set
            {
                this.__X509Certificate = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public byte[] X509CRL
        {
            get
            {
                return this.__X509CRL;
            }
            set
            {
                this.__X509CRL = value;
            }
        }
    }
}
