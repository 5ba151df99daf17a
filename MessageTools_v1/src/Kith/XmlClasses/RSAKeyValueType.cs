/*
 * Carries two byte arrays, Modulus and Exponent, which XmlSerializer writes as namespace-qualified
 * elements holding base64 text. The serializer works on the public double-underscore fields. The
 * properties are XmlIgnore pass-throughs, so each value is written once, and a null value is left
 * out.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using System.Xml;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="RSAKeyValueType")]
    public class RSAKeyValueType {
        #region Private Members
        /// <summary>
        /// Bytes are kept exactly as given. Base64 encoding and decoding happen only in the
        /// serializer, and nothing here checks the length or leading zeros.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Modulus", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __Modulus;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlElementAttribute(ElementName="Exponent", IsNullable=false,
        Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="base64Binary")]
        public byte[] __Exponent;
        #endregion

        #region Accessors
        [System.Xml.Serialization.XmlIgnore()]
        public byte[] Modulus {
            get {
                return __Modulus;
            }
            set {
                __Modulus = value;
            }
        }

        /// <summary>
        /// Returns the same array instance the field holds, so edits to its bytes show up in later
        /// serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public byte[] Exponent {
            get {
                return __Exponent;
            }
            set {
                __Exponent = value;
            }
        }
        #endregion

        #region Functions
        #endregion
    }
}
