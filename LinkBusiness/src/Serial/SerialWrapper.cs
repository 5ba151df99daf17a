using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Serial
{
    /// <summary>
    /// Wrapps up all the different constants and stuff for licensing
    /// </summary>
    [Serializable]
    public class SerialWrapper
    {
        #region -- Constants --
        /// <summary>
        /// Static serial certificate to validate serials (Contains public key only).
        /// </summary>
        private const string SerialCertPEM = @"-----BEGIN CERTIFICATE-----
MIICTTCCAfegAwIBAgIJAOh7BTUN9f+lMA0GCSqGSIb3DQEBBQUAMFAxCzAJBgNV
BAYTAk5PMQ0wCwYDVQQIEwRPc2xvMRgwFgYDVQQKEw9WaXNtYSBVbmlxdWUgQVMx
GDAWBgNVBAMTD1Zpc21hIFVuaXF1ZSBBUzAeFw0wOTA4MTkwMzE5MjRaFw0zNzAx
MDQwMzE5MjRaMFAxCzAJBgNVBAYTAk5PMQ0wCwYDVQQIEwRPc2xvMRgwFgYDVQQK
Ew9WaXNtYSBVbmlxdWUgQVMxGDAWBgNVBAMTD1Zpc21hIFVuaXF1ZSBBUzBcMA0G
CSqGSIb3DQEBAQUAA0sAMEgCQQDo7a9BJZzWsba3Tlr9G4poQgvCXiNyHYOeMUxg
ihdOCxAbgG1PHVs+bpJKFtgCKWXBGCae8Z9JxI8Ha2zr/uCJAgMBAAGjgbMwgbAw
HQYDVR0OBBYEFA9AzAi0DKCFjFb2pJ+MfWjhQcy8MIGABgNVHSMEeTB3gBQPQMwI
tAyghYxW9qSfjH1o4UHMvKFUpFIwUDELMAkGA1UEBhMCTk8xDTALBgNVBAgTBE9z
bG8xGDAWBgNVBAoTD1Zpc21hIFVuaXF1ZSBBUzEYMBYGA1UEAxMPVmlzbWEgVW5p
cXVlIEFTggkA6HsFNQ31/6UwDAYDVR0TBAUwAwEB/zANBgkqhkiG9w0BAQUFAANB
ABG+AdrX+YFq7oe8U2O3Rlw+zUyUu/ibAq2mQC4D9HXC5WMR+bK/3/31Z9ytK9Iv
TimgwcnkzOt646sg80ir51o=
-----END CERTIFICATE-----";

        private const string SerialHeader = "-----BEGIN SERIAL KEY-----";
        private const string SerialFooter = "-----END SERIAL KEY-----";

        // --- keys for fields that are dynamic ---

        /// <summary>
        /// Restrict incoming postboxes. Use AllowedPostboxes to get/set allowed values.
        /// </summary>
        public const string PostboxKey = "postbox";
        /// <summary>
        /// Wether to run in multi-thread mode
        /// </summary>
        public const string MultiThreadKey = "multithread";
        /// <summary>
        /// Wether to run in cluster, multi-thread mode
        /// </summary>
        public const string MultiTierKey = "multitier";

        #endregion

        #region -- Fields --

        /// <summary>
        /// Holds all licence data; every property reads or writes this object.
        /// </summary>
        private readonly Serial _serial;

        #endregion

        #region -- Constructors --

        /// <summary>
        /// Create a new serial using default values
        /// </summary>
        public SerialWrapper()
        {
            _serial = new Serial();
        }

        
        /// <summary>
        /// Create a new SerialWrapper and fill it with serialStr
        /// </summary>
        /// <param name="serialStr">The serial string</param>
        public SerialWrapper(string serialStr)
            : this(serialStr, CertificateHelper.CreateX509(SerialCertPEM))
        {
            
        }

        /// <summary>
        /// Create a new SerialWrapper and fill it with serial string
        /// </summary>
        /// <param name="serialStr">Serial string</param>
        /// <param name="signCert">Public signing cert</param>
        public SerialWrapper(string serialStr, X509Certificate2 signCert)
            : this()
        {
            // Parsing order matters: strip the armour, decode base64, inflate, verify the
            // signature, then deserialize. A missing header or footer is tolerated.
            if (string.IsNullOrEmpty(serialStr))
                throw new Exception("Serial was null or empty in SerialWrapper().");

            serialStr = RemoveHeaderAndFooter(serialStr);
            // Decode stream
            MemoryStream compressedXml = new MemoryStream(Convert.FromBase64String(serialStr));

            // Bad base64 throws FormatException before this check is reached.
            if (compressedXml.Length == 0)
                throw new Exception("Serial input stream was empty after decoding base64");

            // Decompress as much as we can
            MemoryStream decompressedXml = Decompress(compressedXml);

            // Decompress stream
            MemoryStream rawXml = decompressedXml;

            // Verify signature
            VerifySignature(rawXml, signCert);

            // Deserialize object
            XmlSerializer xSer = new XmlSerializer(typeof(Serial));

            using (XmlReader xr = XmlReader.Create(rawXml))
            {
                _serial = (Serial)xSer.Deserialize(xr);
                // The stream is rewound after deserializing; VerifySignature rewound it earlier so
                // the reader starts at byte 0.
                rawXml.Position = 0;
            }

            // Runs after deserializing, so a multitier licence always reports multithread as well.
            DoPostProcessing();
        }

        #endregion

        #region -- Public Properties --

        /// <summary>
        /// Wether to restrict the postboxes on import
        /// </summary>
        public bool RestrictOnPostboxes
        {
            // Reads false when the postbox restriction is missing; the setter creates it if
            // needed.
            get { return IsRestrictionActive(PostboxKey); }
            set { SetRestrictionStatus(PostboxKey, value); }
        }

        /// <summary>
        /// The allowed postboxes as a pattern
        /// <para>user@domain.com</para>
        /// <para>@domain.com</para>
        /// <para>domain.com</para>
        /// </summary>
        public List<string> AllowedPostboxes
        {
            get
            {
                SiteRestriction r = GetRestriction(PostboxKey);

                if (r == null)
                    return new List<string>();

                // Returns the live list, so changes by the caller change the licence. The fallback
                // list is a new copy and is not stored.
                return r.AllowedValues;
            }
        }

        /// <summary>
        /// Wether this license wants multithreaded environment
        /// </summary>
        public bool IsMultiThread
        {
            get { return IsFeatureEnabled(MultiThreadKey); }
            // Stored as the text "True" or "False" through SetFeature.
            set { SetFeature(MultiThreadKey, value); }
        }

        /// <summary>
        /// Wether this license wants multilevel (clustering) environment
        /// </summary>
        public bool IsMultiTier
        {
            get { return IsFeatureEnabled(MultiTierKey); }
            set { SetFeature(MultiTierKey, value); }
        }

        /// <summary>
        /// Get the restriction types (comma separated)
        /// </summary>
        public string RestrictionTypes
        {
            get
            {
                string result = "";

                foreach (var r in _serial.SiteRestrictions)
                {
                    if (!string.IsNullOrEmpty(result))
                        result += ", ";

                    result += r.Type;
                }

                return result;
            }
        }

        /// <summary>
        /// List of all allowed values.
        /// </summary>
        public List<SiteIdentifier> RestrictionValues
        {
            get
            {
                List<SiteIdentifier> result = new List<SiteIdentifier>();
                foreach (var r in _serial.SiteRestrictions)
                {
                    foreach (string v in r.AllowedValues)
                    {
                        result.Add(
                            new SiteIdentifier()
                            {
                                Type = r.Type,
                                Value = v,
                            }
                        );
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Get a list of all features and their values
        /// </summary>
        public List<SiteFeature> Features
        {
            get { return _serial.SiteFeatures; }
        }

        /// <summary>
        /// The customer's name
        /// </summary>
        public string CustomerName
        {
            get { return _serial.CustomerName; }
            set { _serial.CustomerName = value; }
        }

        /// <summary>
        /// The customers organization number
        /// </summary>
        public string CustomerOrgNr
        {
            get { return _serial.CustomerOrgNr; }
            set { _serial.CustomerOrgNr = value; }
        }

        /// <summary>
        /// Valid until date
        /// </summary>
        public DateTime? ValidUntil
        {
            get { return _serial.ValidUntil; }
            set { _serial.ValidUntil = value; }
        }

        /// <summary>
        /// Get the date of creation
        /// </summary>
        public DateTime CreatedDate
        {
            get { return _serial.CreatedTime; }
            set { _serial.CreatedTime = value; }
        }

        /// <summary>
        /// Get the name of the person who created this serial
        /// </summary>
        public string CreatedBy
        {
            get { return _serial.CreatedBy; }
            set { _serial.CreatedBy = value; }
        }

        /// <summary>
        /// The license type
        /// </summary>
        public string LicenseType
        {
            get { return _serial.LicenseType; }
            set { _serial.LicenseType = value; }
        }

        #endregion

        #region -- Public Methods --

        /// <summary>
        /// Serialize the current license, and save it using the SerialCertStr as signing certificate
        /// </summary>
        /// <param name="signCert">Signing certificate for serial</param>
        /// <returns></returns>
        public string Serialize(X509Certificate2 signCert)
        {
            // Stamped at save time, so a value set earlier through CreatedDate is overwritten.
            _serial.CreatedTime = DateTime.Now;

            // Serialize to xml
            MemoryStream raw = Serialize(_serial);

            // Sign
            MemoryStream signed = Sign(raw, signCert);

            // Compress (should give about 66% compression factor)
            MemoryStream compressed = Compress(signed);

            // Convert to 64 BIT string
            string rawSerial = StreamHelper.ToBase64WithLB(compressed);

            // Order is serialize, sign, compress, base64. It is the reverse of the parsing
            // constructor, which verifies after inflating.
            return AddHeaderAndFooter(rawSerial);
        }

        /// <summary>
        /// Tests a serial if it is valid
        /// </summary>
        /// <param name="serial">The serial string</param>
        /// <returns>Wether the serial is valid</returns>
        public static bool IsValidSerial(string serial)
        {
            // Any parse, decode or signature failure counts as invalid; the reason is discarded.
            try
            {
                new SerialWrapper(serial);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region -- Public Helper Methods --

        /// <summary>
        /// Sign a piece of xml using the given key
        /// </summary>
        /// <param name="unsigned">Stream of xml</param>
        /// <param name="signCert">Cert of the signing certificate</param>
        /// <returns>MemoryStream of signed xml</returns>
        public static MemoryStream Sign(Stream unsigned, X509Certificate2 signCert)
        {
            // Needs a certificate that has a private key; a public-only certificate gives null and
            // the ArgumentException below.
            RSA rsaKey = (RSA)signCert.PrivateKey;

            XmlDocument xmlDoc = new XmlDocument();
            // Whitespace must stay identical between signing and verifying, or the digest changes.
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.Load(unsigned);

            if (xmlDoc == null || xmlDoc.DocumentElement == null)
                throw new ArgumentException("xmlDoc");
            if (rsaKey == null)
                throw new ArgumentException("rsaKey");


            // Important Notice
            // Su XmlDsigEnvelopedSignatureTransform need the signed node to have an
            // ID or it have to be the document.DocumentElement element
            XmlAttribute xmlAtt = xmlDoc.CreateAttribute("ID");
            // The reference below points to this ID. Verification also accepts an empty URI, which
            // means the whole document.
            xmlAtt.Value = "SerialDocument";
            xmlDoc.DocumentElement.Attributes.Append(xmlAtt);

            // Create a SignedXml object.
            SignedXml signedXml = new SignedXml(xmlDoc);

            // Add the key to the SignedXml document. 
            signedXml.SigningKey = rsaKey;

            // Use custom canonicalization to ensure A14n and Schema compatibility.
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;

            // Create a reference to be signed, pointing to 
            // "SerialDocument" element
            Reference reference = new Reference();
            reference.Uri = "#" + xmlAtt.Value;

            // Add an enveloped transformation to the reference.
            XmlDsigEnvelopedSignatureTransform env = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(env);

            // Add the reference to the SignedXml object.
            signedXml.AddReference(reference);

            // Compute the signature.
            signedXml.ComputeSignature();

            // Get the XML representation of the signature and save
            // it to an XmlElement object.
            XmlElement xmlDigitalSignature = signedXml.GetXml();

            // Append the element to the XmlDocument.
            xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));

            // Return MemoryStream
            MemoryStream ms = new MemoryStream();
            xmlDoc.Save(ms);
            ms.Position = 0;
            return ms;
        }

        #endregion

        #region -- Private Helper Methods --

        private static void VerifySignature(Stream xml, X509Certificate2 signCert)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Stops the loaded serial from pulling in external resources while it is parsed.
            xmlDoc.XmlResolver = null;
            xmlDoc.PreserveWhitespace = true;
            xmlDoc.Load(xml);
            // Rewound so the caller can read the same stream again for deserialization.
            xml.Position = 0;

            if (xmlDoc == null)
                throw new ArgumentException("xmlDoc");

            // Create a new SignedXml object.
            SignedXml signedXml = new SignedXml(xmlDoc);

            // Find the "Signature" node 
            XmlNodeList nodeList = xmlDoc.GetElementsByTagName(
                "Signature", SignedXml.XmlDsigNamespaceUrl);

            // Throw an exception if no signature was found.
            if (nodeList.Count <= 0)
                throw new CryptographicException(
                    "Verification failed: No Signature was found in the document.");

            // Throw an exception if more than one signature was found.
            if (nodeList.Count >= 2)
                throw new CryptographicException(
                    "Verification failed: More that one signature was found for the document.");

            // Load the first <signature> node.  
            signedXml.LoadXml((XmlElement)nodeList[0]);

            // Check the signature and return the result.
            if (!signedXml.CheckSignature(signCert, true))
            {
                // CheckSignature with verifySignatureOnly true tests only the key match, not the
                // certificate's chain or dates.
                throw new Exception("Signature verification failed. Invalid serial.");
            }

            // The signature must cover the document element that is deserialized
            if (signedXml.SignedInfo.References.Count != 1
                || !ReferencesDocumentElement(signedXml, xmlDoc, (Reference)signedXml.SignedInfo.References[0]))
            {
                // Without this, a valid signature over some other element could be reused while
                // unsigned content is deserialized.
                throw new Exception("Signature verification failed. Invalid serial.");
            }

            // Signature verified
        }

        private static bool ReferencesDocumentElement(SignedXml signedXml, XmlDocument xmlDoc, Reference reference)
        {
            string uri = reference.Uri;
            if (uri == null)
                return false;
            // An empty URI references the whole document.
            if (uri.Length == 0)
                return true;
            if (!uri.StartsWith("#") || uri.Length < 2)
                return false;
            XmlElement referenced = signedXml.GetIdElement(xmlDoc, uri.Substring(1));
            // The ID has to resolve to the root itself; a signed child element is rejected.
            return referenced != null && referenced == xmlDoc.DocumentElement;
        }

        private static MemoryStream Serialize(Serial serial)
        {
            // Writing uses this namespace, but the parsing constructor builds its serializer
            // without it, so both sides must stay in step.
            XmlSerializer xSer = new XmlSerializer(typeof(Serial), "http://www.linkserial.example/Link/Serial/18-08-2009");
            MemoryStream ms = new MemoryStream();

            using (XmlWriter xw = XmlWriter.Create(ms))
            {
                if (xw != null)
                {
                    XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
                    xsn.Add("xsd", "http://www.w3.org/2001/XMLSchema.xsd");
                    xsn.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    xSer.Serialize(xw, serial, xsn);
                    xw.Flush();
                }
                ms.Position = 0;
            }
            return ms;
        }

        private static string RemoveHeaderAndFooter(string str)
        {
            // Line breaks are removed first so armour split across lines is still found; base64
            // ignores them anyway.
            str = str.Replace("\r", "").Replace("\n", "");
            int i = str.IndexOf(SerialHeader);

            if (i >= 0)
            {
                str = str.Remove(0, i + SerialHeader.Length);
            }

            i = str.IndexOf(SerialFooter);
            if (i >= 0)
            {
                // Everything from the footer on is dropped, including trailing text.
                str = str.Remove(i);
            }

            return str;
        }

        private static string AddHeaderAndFooter(string xml)
        {
            StringBuilder xOut = new StringBuilder(xml.Length + 100);
            xOut.AppendLine(SerialHeader);
            xOut.Append(xml);
            // AppendLine adds no break after the body, so the body is expected to end with its own
            // line break.
            xOut.AppendLine(SerialFooter);
            return xOut.ToString();
        }

        private static MemoryStream Compress(MemoryStream s)
        {
            MemoryStream target = new MemoryStream();
            // leaveOpen is true so the target survives disposal. Disposal flushes the last
            // compressed block, so Position is reset only after it.
            using (DeflateStream deflateStream = new DeflateStream(
                target, CompressionMode.Compress, true))
            {
                // The whole source buffer is written whatever its current Position.
                deflateStream.Write(s.ToArray(), 0, (int)s.Length);
            }

            target.Position = 0;
            return target;
        }

        private static MemoryStream Decompress(Stream s)
        {
            MemoryStream target = new MemoryStream();

            // Disposing the deflate stream also closes the source stream; corrupt data throws
            // InvalidDataException.
            using (DeflateStream input = new DeflateStream(s, CompressionMode.Decompress))
            {
                Pump(input, target);
            }
            target.Position = 0;
            return target;
        }

        /// <summary>
        /// Pump from input to output
        /// </summary>
        /// <param name="input">input stream</param>
        /// <param name="output">output stream</param>
        private static void Pump(Stream input, Stream output)
        {
            byte[] bytes = new byte[4096];
            int n;
            while ((n = input.Read(bytes, 0, bytes.Length)) != 0)
            {
                output.Write(bytes, 0, n);
            }
        }

        #endregion

        #region -- Restrictions --

        /// <summary>
        /// Set the status of a specific restriction
        /// </summary>
        /// <param name="type">Restriction type</param>
        /// <param name="value">Wether it is active</param>
        void SetRestrictionStatus(string type, bool value)
        {
            SiteRestriction r = GetRestriction(type);

            if (r == null)
            {
                r = new SiteRestriction();
                r.Type = type;
                _serial.SiteRestrictions.Add(r);
            }

            r.Active = value;
        }

        /// <summary>
        /// Get whether a restriction is active
        /// </summary>
        /// <param name="type">Restriction</param>
        /// <returns>Active or not</returns>
        bool IsRestrictionActive(string type)
        {
            SiteRestriction r = GetRestriction(type);

            // No rule, no restriction
            if (r == null)
                return false;

            //  Return wether it is active or not
            return r.Active;
        }

        /// <summary>
        /// Get a restriction by type
        /// </summary>
        /// <param name="type">Restriction type</param>
        /// <returns>Restriction</returns>
        SiteRestriction GetRestriction(string type)
        {
            foreach (var r in _serial.SiteRestrictions)
            {
                // Types match case-insensitively, and the first match wins if there are
                // duplicates.
                if (string.Compare(r.Type, type, true) == 0)
                    return r;
            }

            return null;
        }

        #endregion

        #region -- Methods --

        void SetFeature(string type, object value)
        {
            SiteFeature f = GetFeature(type);

            if (f == null)
            {
                f = new SiteFeature();
                f.Type = type;
                _serial.SiteFeatures.Add(f);
            }

            // value must not be null. Booleans are stored as "True" or "False", which
            // Boolean.TryParse reads back.
            f.Value = value.ToString();
        }

        bool IsFeatureEnabled(string type)
        {
            SiteFeature f = GetFeature(type);

            if (f == null)
            {
                return false;
            }

            bool value;
            // A missing or unparseable value counts as disabled rather than an error.
            if (!Boolean.TryParse(f.Value, out value))
            {
                return false;
            }

            return value;
        }

        SiteFeature GetFeature(string type)
        {
            foreach (var f in _serial.SiteFeatures)
            {
                if (String.Compare(f.Type, type, true) == 0)
                    return f;
            }

            return null;
        }

        private void DoPostProcessing()
        {
            if (IsFeatureEnabled(MultiTierKey))
                SetFeature(MultiThreadKey, true);
        }

        #endregion
    }
}
