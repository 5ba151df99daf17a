using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml.Serialization;
using Signature = Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.Signature;

using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools
{
    /// <summary>
    /// Serializes all signing and checking across every instance through one static lock. It is
    /// taken in the constructor and released in Dispose. Use it in a using block on a single
    /// thread, because Monitor.Exit must run on the thread that called Enter.
    /// </summary>
    public class XmlDSigHandler : IDisposable
    {
        /// <summary>
        /// Static, so every instance in the process shares one lock. A second instance blocks until
        /// the first is disposed.
        /// </summary>
        private static readonly object lockObject = new object();

        public XmlDSigHandler()
        {
            // Blocks until any other instance is disposed. Monitor is reentrant, so the same
            // thread can nest instances, but each one needs its own Dispose.
            System.Threading.Monitor.Enter(lockObject);
        }

        public void Dispose()
        {
            // Call exactly once per instance, on the constructing thread. An extra call throws
            // SynchronizationLockException, and a missing call leaves every later constructor
            // blocked.
            System.Threading.Monitor.Exit(lockObject);
        }

        /// <summary>
        /// Verifies that a signed envelope is valid.
        /// </summary>
        public bool VerifySignature(Stream envelope,
                                    Dictionary<string, Stream> attachments,
                                    X509Certificate2 cert)
        {
            // Defaults to re-declaring the SOAP prefix on the XPath transforms when parsing has
            // dropped it.
            return VerifySignature(envelope, attachments, cert, true);
        }

        /// <summary>
        /// Verifies that a signed envelope is valid.
        /// </summary>
        public bool VerifySignature(Stream envelope,
                                    Dictionary<string, Stream> attachments,
                                    X509Certificate2 cert,
                                    bool addSOAPNamespaceIfMissing)
        {
            try
            {
                // A null envelope gives false rather than an exception; the finally block still
                // clears the attachments.
                if (envelope == null)
                {
                    return false;
                }

                // Read the xml message and create a XmlDocument object from it
                XmlDocument xmlDoc = new XmlDocument();
                // Whitespace is part of the canonical form, so dropping it would change the digest
                // and fail the check.
                xmlDoc.PreserveWhitespace = true;
                // No external entities or DTDs are fetched while loading.
                xmlDoc.XmlResolver = null;
                // The stream is rewound, so it must be seekable.
                envelope.Position = 0;
                xmlDoc.Load(envelope);

                // Create a SignedXml object and attach it to the document
                SignedXml signedXml = new SignedXml(xmlDoc);
                // The ebXML signature's XPath transform must be accepted; Mono's SignedXml does not
                // count it among the safe transforms by default.
                signedXml.SafeCanonicalizationMethods.Add("http://www.w3.org/TR/1999/REC-xpath-19991116");

                // Retreive the value of the "Signature" element in the message
                XmlNodeList signatureNodes = xmlDoc.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#");

                // A document with no Signature element throws instead of returning false.
                if (signatureNodes.Count == 0)
                {
                    throw new Exception("Unable to get Signature element from the ebxml envelope.");
                }

                // Only the first Signature element in document order is checked.
                XmlElement xmlDigitalSignature = (XmlElement)signatureNodes[0];

                if (addSOAPNamespaceIfMissing)
                {
                    // hvis xpath filtreringen i signaturen bruker en namespace som ikke er angitt maa vi legge denne til
                    // scenario her er at vi parser envelopet før det  skal signeres og at parseren til Microsoft droper soap namesdpacet, fordi det ikke er i bruk

                    XmlNodeList convertedTransformNodes = xmlDigitalSignature.GetElementsByTagName("XPath", "http://www.w3.org/2000/09/xmldsig#");

                    foreach (XmlElement xmlConvertedTransformValue in convertedTransformNodes)
                    {
                        XmlAttributeCollection col = xmlConvertedTransformValue.Attributes;

                        bool soapNamespaceFound = false;
                        foreach (XmlAttribute attr in col)
                        {
                            // Any xmlns declaration that binds the SOAP envelope URI counts,
                            // whatever its prefix is.
                            if (attr.NamespaceURI == "http://www.w3.org/2000/xmlns/" && attr.Value == "http://schemas.xmlsoap.org/soap/envelope/")
                            {
                                soapNamespaceFound = true;
                                break;
                            }
                        }

                        if (!soapNamespaceFound)
                        {
                            //hent ut tekst
                            string xpath = xmlConvertedTransformValue.InnerText;
                            // The lazy group captures the text between '@' and the first
                            // ":actor=". For example, "@SOAP:actor=" gives "SOAP".
                            Regex r = new Regex("@(.*?):actor=");
                            Match m = r.Match(xpath);

                            if (m.Success)
                            {
                                string actorPrefix = m.Groups[1].ToString();
                                if (actorPrefix != "http://schemas.xmlsoap.org/soap/envelope/")
                                {
                                    // Binds the captured prefix to the SOAP envelope namespace on
                                    // the XPath element itself, where the transform resolves its
                                    // prefixes.
                                    XmlAttribute attribute = xmlDoc.CreateAttribute("xmlns:" + actorPrefix);
                                    attribute.Value = "http://schemas.xmlsoap.org/soap/envelope/";
                                    xmlConvertedTransformValue.Attributes.Append(attribute);
                                }
                            }
                        }

                    }
                }

                // Load the signature node.
                signedXml.LoadXml(xmlDigitalSignature);

                // Attachments are handed over through a static property for the duration of
                // CheckSignature only. The class lock keeps other instances from overwriting it
                // meanwhile.
                AttachmentRequestCreator.Attachments = attachments;
                SetAttachmentTargets(signedXml);

                //Verify DigitalSignature
                return signedXml.CheckSignature(cert, true);
            }
            finally
            {
                // Cleared on every exit, including exceptions, so the streams are not left in
                // place for the next call.
                AttachmentRequestCreator.Attachments = null;
            }
        }

        /// <summary>
        /// Mono's SignedXml does not fetch external references itself, so each "cid:" reference is
        /// given its attachment, as AttachmentRequestCreator serves it, as the stream to digest.
        /// Where the runtime has no such field it resolves the reference itself.
        /// </summary>
        private static void SetAttachmentTargets(SignedXml signedXml)
        {
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            System.Reflection.FieldInfo target = typeof(Reference).GetField("_refTarget", flags);
            System.Reflection.FieldInfo targetType = typeof(Reference).GetField("_refTargetType", flags);
            if (target == null || targetType == null)
            {
                return;
            }
            foreach (Reference reference in signedXml.SignedInfo.References)
            {
                if (reference.Uri != null && reference.Uri.StartsWith("cid:", StringComparison.OrdinalIgnoreCase))
                {
                    target.SetValue(reference, System.Net.WebRequest.Create(new Uri(reference.Uri)).GetResponse().GetResponseStream());
                    targetType.SetValue(reference, Enum.ToObject(targetType.FieldType, 0));
                }
            }
        }

        /// <summary>
        /// Creates a digital signature for an envelope.
        /// </summary>
        public MemoryStream CreateSignature(Stream envelope,
                                            Dictionary<string, Stream> attachments,
                                            X509Certificate2 signingCert)
        {
            // Defaults to adding the XPath filter on SOAP actor headers.
            return CreateSignature(envelope, attachments, signingCert, true);
        }

        /// <summary>
        /// Creates a digital signature for an envelope.
        /// </summary>
        public MemoryStream CreateSignature(Stream envelope,
                                            Dictionary<string, Stream> attachments,
                                            X509Certificate2 signingCert,
                                            bool addXPathTransform)
        {

            if (envelope == null)
            {
                // Unlike VerifySignature, a null envelope throws here.
                throw new Exception("Unable to create signature. Envelope was null.");
            }

            // Open a XmlDocument and load the message that is to be signed
            XmlDocument xmlDoc = new XmlDocument();
            // Must match the loading in VerifySignature, or the two sides canonicalize different
            // content.
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.XmlResolver = null;
            envelope.Position = 0;
            xmlDoc.Load(envelope);

            // Retreive the signing key from the certificate
            AsymmetricAlgorithm key = signingCert.PrivateKey;

            // Create a SignedXml object using the document and the key
            SignedXml signedXml = new SignedXml(xmlDoc);
            // The certificate must carry a private key to sign with.
            signedXml.SigningKey = key;
            // Inclusive C14N without comments.
            signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315";

            // Create a KeyInfo clause to include the public key in the signature
            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(signingCert));

            // Select the signature method
            if (key is DSA)
            {
                signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2000/09/xmldsig#dsa-sha1";
                keyInfo.AddClause(new DSAKeyValue((DSA)key));
            }
            else
            {
                // Every key that is not DSA is treated as RSA; the cast below throws
                // InvalidCastException for any other key type.
                signedXml.SignedInfo.SignatureMethod = "http://www.w3.org/2000/09/xmldsig#rsa-sha1";
                keyInfo.AddClause(new RSAKeyValue((RSA)key));
            }

            // Sends both the certificate and the bare public key, so the receiver can check the
            // signature with either.
            signedXml.Signature.KeyInfo = keyInfo;

            // Create the Reference which includes the hashing algorithm and the
            // transformation algorithm used.
            Reference reference = new Reference("");

            // Add the Enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform xmlDsigEnvelopedSignatureTransform = new XmlDsigEnvelopedSignatureTransform();
            // Leaves the Signature element out of the digest, so inserting it into the envelope
            // later does not break the signature. Order matters: enveloped, then XPath, then C14N.
            reference.AddTransform(xmlDsigEnvelopedSignatureTransform);

            // Add filter on actor tags to the reference.
            if (addXPathTransform)
            {
                // Drops every node that has, or sits under, a SOAP:actor of nextMSH or actor/next.
                // Those headers may then change in transit without breaking the signature.
                XmlDsigXPathTransform xmlDsigXPathTransform = new XmlDsigXPathTransform();
                // we need to wrap the xpath in an element that specifies the SOAP namespace
                XmlDocument convertedDoc = new XmlDocument();
                XmlElement wrapperElement = convertedDoc.CreateElement("XPath");
                // The SOAP prefix used in the expression must be declared on the XPath element.
                // VerifySignature re-adds this declaration when parsing has removed it.
                XmlAttribute attr = convertedDoc.CreateAttribute("xmlns:SOAP");
                attr.Value = "http://schemas.xmlsoap.org/soap/envelope/";
                wrapperElement.SetAttributeNode(attr);
                wrapperElement.InnerText = "not (ancestor-or-self::node()[@SOAP:actor=\"urn:oasis:names:tc:ebxml-msg:actor:nextMSH\"] | ancestor-or-self::node()[@SOAP:actor=\"http://schemas.xmlsoap.org/soap/actor/next\"] )";
                // fill the xpath transformer with the select nodes from our wrapper element
                xmlDsigXPathTransform.LoadInnerXml(wrapperElement.SelectNodes("."));
                // add the xpath transform to our reference
                reference.AddTransform(xmlDsigXPathTransform);
            }

            // Add the Canonical transformation to the reference.
            XmlDsigC14NTransform canonicalTransform = new XmlDsigC14NTransform();
            // Last transform, so the digest is computed over canonical bytes.
            reference.AddTransform(canonicalTransform);

            reference.DigestMethod = "http://www.w3.org/2000/09/xmldsig#sha1";
            signedXml.AddReference(reference);

            try
            {
                if (attachments != null)
                {
                    // Set before ComputeSignature so the cid references can be resolved while
                    // digesting.
                    AttachmentRequestCreator.Attachments = attachments;

                    // Keys are bare content ids. For example, key "att1" becomes the reference
                    // "cid:att1". These references carry no transforms.
                    foreach (KeyValuePair<string, Stream> pair in attachments)
                    {
                        // Rewound so the digest covers the whole stream.
                        pair.Value.Position = 0;
                        Reference attRef = new Reference();
                        attRef.DigestMethod = "http://www.w3.org/2000/09/xmldsig#sha1";
                        attRef.Uri = "cid:" + pair.Key;
                        signedXml.AddReference(attRef);
                    }
                }

                // Compute the signature.
                SetAttachmentTargets(signedXml);
                signedXml.ComputeSignature();
            }
            finally
            {
                // Cleared even if ComputeSignature throws.
                AttachmentRequestCreator.Attachments = null;
            }

            // get the XML representation of the signature and save it to an XmlElement object
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Holds only the Signature element, not the signed envelope; the caller inserts it and
            // owns the stream.
            MemoryStream returnStream = new MemoryStream();

            XmlWriterSettings writerSettings = new XmlWriterSettings();
            // Encoding.UTF8 writes a byte order mark, and the XML declaration is not omitted, so
            // both precede the element.
            writerSettings.Encoding = Encoding.UTF8;
            // Append the element to the XML document.
            using (XmlWriter writer = XmlWriter.Create(returnStream, writerSettings))
            {
                xmlDigitalSignature.WriteTo(writer);
            }

            // Rewound so the caller reads from the start.
            returnStream.Position = 0;

            return returnStream;
        }

        /// <summary>
        /// Reads a Signature with XmlSerializer. The stream must be seekable; it is rewound before
        /// reading and again after.
        /// </summary>
        public static Signature CreateSignatureObjectFromStream(Stream s)
        {
            XmlSerializer x = new XmlSerializer(typeof(Signature));
            s.Position = 0;

            using (XmlReader reader = XmlReader.Create(s))
            {
                Signature ret = (Signature)x.Deserialize(reader);
                // Reached only on success. If Deserialize throws, the position is left wherever
                // the reader stopped.
                s.Position = 0;
                return ret;
            }
        }
    }
}
