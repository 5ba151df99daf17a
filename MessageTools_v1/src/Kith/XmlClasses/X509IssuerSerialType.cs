/*
 * Maps an element with two child elements, X509IssuerName and X509SerialNumber. Both are kept as
 * strings and passed straight through by properties hidden from XmlSerializer.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses
{
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="X509IssuerSerialType")]
    public class X509IssuerSerialType
    {
        
        /// <summary>
        /// A null value is left out on write because IsNullable is false, which gives an enclosing
        /// element without this child.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="X509IssuerName", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __X509IssuerName;
        
        /// <summary>
        /// DataType integer on a string field keeps the number as text, so its size is not limited
        /// by any C# numeric type; a value such as 123456789012345678901234567890 is held exactly
        /// as given.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="X509SerialNumber", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string __X509SerialNumber;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string X509IssuerName
        {
            get
            {
                return this.__X509IssuerName;
            }
            set
            {
                this.__X509IssuerName = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public string X509SerialNumber
        {
            get
            {
                return this.__X509SerialNumber;
            }
            set
            {
                this.__X509SerialNumber = value;
            }
        }
    }
}
