/*
 * Keeps a string in plain form in memory, and through IXmlSerializable writes it as encrypted
 * element text and decrypts it on read, using CryptoHelperCommon with one fixed password.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{ 
    /// <summary>
    /// Holder string i minnet, krypterer ved xml serialisering
    /// og dekrypterer ved deserialisering
    /// </summary>
    [Serializable]
    [Cloneable]    
    public class CryptoString : IXmlSerializable
    {
        /// <summary>
        /// The same constant is used for Encrypt and Decrypt, so ReadXml can only recover text that
        /// WriteXml produced with this value.
        /// </summary>
        private const string _encryptionPassword = "<encryption-password>";

        private string __Content;
        public string Content
        {
            get 
            {
                return __Content;
            }
            set 
            {
                __Content = value;
            }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Reads the element text and moves the reader past the element, even if the text is
            // empty or then fails to decrypt.
            string crypted = reader.ReadElementContentAsString();

            try
            {
                // Empty text and decryption errors both leave Content as it was, so a null or
                // empty Content reads back unchanged and never as "".
                if (!string.IsNullOrEmpty(crypted))
                    __Content = CryptoHelperCommon.Decrypt(crypted, _encryptionPassword);
            }
            catch
            {
                //Evt feil ved dekryptering etc.. ignoreres
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            // Null and empty Content are both written as an empty element.
            if (!string.IsNullOrEmpty(__Content))
            {
                string crypted = CryptoHelperCommon.Encrypt(__Content, _encryptionPassword);
                writer.WriteString(crypted);
            }
            else
                writer.WriteString("");
        }

        #endregion
    }
}
