/*
 * Builds an XML-DSig signature object for a whole XML document. The document is canonicalized and
 * hashed with SHA-1, and that digest goes into a fixed SignedInfo template. The SignedInfo is then
 * canonicalized and hashed in turn, and the second hash is signed with the certificate's RSA
 * private key. The result carries the SignedInfo, the signature value, the certificate and its
 * public modulus and exponent as XmlClasses objects; it is returned, not inserted into the
 * document.
 */
using System;
using System.Xml;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.IO;
using System.Xml.Serialization;

using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Signature = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.Signature;
using SignedInfo = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.SignedInfo;
using KeyInfo = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.KeyInfo;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools
{
    public static class XmlDSigPersonalSignature
    {
        private const string signedInfoTemplate =
            @"<SignedInfo xmlns=""http://www.w3.org/2000/09/xmldsig#"" {0}>
        			<CanonicalizationMethod Algorithm=""http://www.w3.org/TR/2001/REC-xml-c14n-20010315"" />
        			<SignatureMethod Algorithm=""http://www.w3.org/2000/09/xmldsig#rsa-sha1"" />
        			<Reference URI="""">
        				<Transforms>
        					<Transform Algorithm=""http://www.w3.org/2000/09/xmldsig#enveloped-signature"" />
        					<Transform Algorithm=""http://www.w3.org/TR/2001/REC-xml-c14n-20010315"" />
        				</Transforms>
        				<DigestMethod Algorithm=""http://www.w3.org/2000/09/xmldsig#sha1"" />
        				<DigestValue>{1}</DigestValue>
        			</Reference>
        		</SignedInfo>";

        public static Signature CreateSignature(Stream message, X509Certificate2 signingCert)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(message);

            if (xmlDoc.DocumentElement == null)
                return null;

            // The default C14N transform leaves comments out, so comments in the message do not
            // change the digest.
            XmlDsigC14NTransform c14N = new XmlDsigC14NTransform();
            c14N.LoadInput(xmlDoc);
            Stream c14NStream = (Stream)c14N.GetOutput(typeof(Stream));

            string attributeString = "";

            // On rare occasions, a xml document without namespace attributes might exist.
            // Therefore we need to check, if there are any attributes, before adding them.
            foreach (XmlAttribute attr in xmlDoc.DocumentElement.Attributes)
                if (attr.Name.ToLower().StartsWith("xmlns:"))
                {
                    // Prefixed declarations are joined with single spaces, e.g. xmlns:a="u1"
                    // xmlns:b="u2"; with them the standalone SignedInfo canonicalizes as it would
                    // under this root, where inclusive C14N carries in-scope namespace
                    // declarations into it.
                    if (!string.IsNullOrEmpty(attributeString))
                        attributeString += " ";
                    attributeString += attr.Name + "=\"" + attr.Value + "\"";
                }

            SHA1 sha1 = SHA1.Create();
            byte[] hash1 = sha1.ComputeHash(c14NStream);

            string signedInfo1xml =
                string.Format(signedInfoTemplate, attributeString, Convert.ToBase64String(hash1));

            // The same UTF-8 bytes are parsed here for canonicalization and again by the
            // deserializer below, so the returned SignedInfo comes from the text that was hashed.
            MemoryStream memoryStream = new MemoryStream(Encoding.GetEncoding("UTF-8").GetBytes(signedInfo1xml));
            memoryStream.Position = 0;

            XmlDocument doc = new XmlDocument();
            doc.Load(memoryStream);
            XmlDsigC14NTransform c14Ntransform = new XmlDsigC14NTransform();
            c14Ntransform.LoadInput(doc);
            Stream istreamSigInfo = (Stream)c14Ntransform.GetOutput(typeof(Stream));

            // This hash of the canonical SignedInfo, not the document digest, is what gets signed.
            byte[] hash2 = sha1.ComputeHash(istreamSigInfo);

            // The cast throws InvalidCastException unless the private key is an
            // RSACryptoServiceProvider.
            RSACryptoServiceProvider keyInfo = (RSACryptoServiceProvider)signingCert.PrivateKey;

            SignatureValue signatureValue = new SignatureValue();
            // SignHash takes a finished hash and the SHA-1 OID, which must match how hash2 was
            // made.
            signatureValue.MixedValue = keyInfo.SignHash(hash2, CryptoConfig.MapNameToOID("SHA1"));

            X509Data x509Data = new X509Data();
            // Exports only the certificate itself, without its private key.
            x509Data.X509Certificate = signingCert.Export(X509ContentType.Cert);

            KeyInfo keyInfo1 = new KeyInfo();
            keyInfo1.X509DataCollection.Add(x509Data);

            RSACryptoServiceProvider publicKey = (RSACryptoServiceProvider)signingCert.PublicKey.Key;
            RSAParameters exportParameters = publicKey.ExportParameters(false);

            KeyValue keyValue = new KeyValue();
            keyValue.RSAKeyValue.Modulus = exportParameters.Modulus;
            keyValue.RSAKeyValue.Exponent = exportParameters.Exponent;

            keyInfo1.KeyValueCollection.Add(keyValue);

            XmlSerializer signedInfoSerializer = new XmlSerializer(typeof(SignedInfo));
            // Rewinding is needed because the Load above read the stream to its end.
            memoryStream.Position = 0;
            SignedInfo signedInfo = (SignedInfo)signedInfoSerializer.Deserialize(memoryStream);


            Signature sig = new Signature();
            sig.SignedInfo = signedInfo;
            sig.SignatureValue = signatureValue;
            sig.KeyInfo = keyInfo1;

            return sig;
        }
    }
}
