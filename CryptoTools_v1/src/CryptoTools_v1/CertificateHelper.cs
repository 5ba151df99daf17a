/*
 * Parses certificates and RSA private keys from PEM or base64 DER text with BouncyCastle and turns
 * them into .NET X509Certificate2 objects. A key is joined to its certificate through an in-memory
 * PKCS#12 store, after checking that their public parts match. CreateX509 results are kept in a
 * static dictionary under a lock, so repeated calls with the same texts return the same instance.
 * Encrypted keys are opened through PasswordFinder, which calls the caller's PasswordCallback when
 * the PEM reader asks for it. The other members describe certificates, sort them by key usage,
 * pick the current ones and check one against a set of CAs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using BCX509Certificate = Org.BouncyCastle.X509.X509Certificate;

namespace Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1
{
    /// <summary>
    /// Asks the user for the password of an encrypted key or key file.
    /// </summary>
    public delegate SecureString PasswordCallback();

    /// <summary>
    /// X.509 certificates and RSA private keys as PEM text: parsing, describing and checking them.
    /// Parsed certificates are cached by their PEM text until ClearCertificateCache.
    /// </summary>
    public class CertificateHelper
    {
        /// <summary>
        /// The key is the certificate text, a line feed and the key text. A null key adds nothing
        /// after the line feed, so CreateX509(pem) and CreateX509(pem, "") share one entry, and
        /// entries stay until ClearCertificateCache.
        /// </summary>
        private static readonly Dictionary<string, X509Certificate2> _cache = new Dictionary<string, X509Certificate2>();

        public static void ClearCertificateCache()
        {
            lock (_cache)
            {
                _cache.Clear();
            }
        }

        public static X509Certificate2 CreateX509(string certificatePEM)
        {
            return CreateX509(certificatePEM, null);
        }

        /// <summary>
        /// The certificate of the PEM (or base64 DER) text, with the private key of the key PEM when
        /// one is given. An encrypted key must first be decoded with DecodeOpenSSLPrivateKey.
        /// </summary>
        public static X509Certificate2 CreateX509(string certificatePEM, string privateKeyPEM)
        {
            string key = certificatePEM + "\n" + privateKeyPEM;
            // The lock is released while the certificate is parsed, so two callers with the same
            // new texts may each build one; whichever is stored last stays in the cache.
            lock (_cache)
            {
                X509Certificate2 cached;
                if (_cache.TryGetValue(key, out cached))
                {
                    return cached;
                }
            }

            var bcCert = ReadCertificate(certificatePEM);
            X509Certificate2 cert;
            if (string.IsNullOrEmpty(privateKeyPEM))
            {
                cert = new X509Certificate2(bcCert.GetEncoded());
            }
            else
            {
                // No callback is passed, so an encrypted key fails here with the
                // EncryptedPrivateKey error instead of asking for a password.
                var privateKey = ReadPrivateKey(privateKeyPEM, null);
                // The check compares the modulus and public exponent, and a mismatch throws before
                // anything is cached.
                if (!PublicKeyMatches(bcCert, privateKey))
                {
                    throw new CryptographicException("The private key does not belong to the certificate (" + CryptoExceptionType.CertAndPrivateKeyNoMatch + ").");
                }
                // The pair goes through a PKCS#12 container, the one form every runtime imports
                // a certificate with its private key from.
                var store = new Pkcs12StoreBuilder().Build();
                store.SetKeyEntry("key", new AsymmetricKeyEntry(privateKey), new[] { new X509CertificateEntry(bcCert) });
                var pfx = new MemoryStream();
                // The fresh random password only protects the container between saving and loading
                // it here. Exportable lets the loaded key be exported again.
                var password = Guid.NewGuid().ToString("N");
                store.Save(pfx, password.ToCharArray(), new SecureRandom());
                cert = new X509Certificate2(pfx.ToArray(), password, X509KeyStorageFlags.Exportable);
            }

            // Every failure above throws before this point, so the cache only receives finished
            // certificates.
            lock (_cache)
            {
                _cache[key] = cert;
            }
            return cert;
        }

        public static string CreatePEM(X509Certificate2 certificate)
        {
            return WritePem(ConvertToBC(certificate));
        }

        /// <summary>
        /// The certificate is read again from its DER bytes, so the BouncyCastle object carries no
        /// private key.
        /// </summary>
        public static BCX509Certificate ConvertToBC(X509Certificate2 certificate)
        {
            return new X509CertificateParser().ReadCertificate(certificate.RawData);
        }

        /// <summary>
        /// The common name of the subject.
        /// </summary>
        public static string GetCN(X509Certificate2 certificate)
        {
            // Passing false selects the subject's name; GetCertDescriptionString passes true to
            // get the issuer's.
            return certificate.GetNameInfo(X509NameType.SimpleName, false);
        }

        /// <summary>
        /// The distinguished name of the subject, e.g. "CN=Name, O=Org, C=NO".
        /// </summary>
        public static string GetDN(X509Certificate2 certificate)
        {
            return certificate.Subject;
        }

        public static string GetIssuer(X509Certificate2 certificate)
        {
            return certificate.Issuer;
        }

        /// <summary>
        /// A line that identifies the certificate in a log: subject, serial number and thumbprint.
        /// </summary>
        public static string GetDisplayString(X509Certificate2 certificate)
        {
            if (certificate == null)
            {
                return "[none]";
            }
            return string.Format("{0}, serial number {1}, thumbprint {2}", certificate.Subject, certificate.SerialNumber, certificate.Thumbprint);
        }

        /// <summary>
        /// A short text for a person: common name, issuer's common name and validity.
        /// </summary>
        public static string GetCertDescriptionString(X509Certificate2 certificate)
        {
            return string.Format("{0} ({1}), {2}", GetCN(certificate), certificate.GetNameInfo(X509NameType.SimpleName, true), GetCertValidTime(certificate));
        }

        public static string GetCertValidTime(X509Certificate2 certificate)
        {
            // Only the days are shown; the times of NotBefore and NotAfter are dropped.
            return string.Format("{0:yyyy-MM-dd} - {1:yyyy-MM-dd}", certificate.NotBefore, certificate.NotAfter);
        }

        /// <summary>
        /// What the key may be used for, from the key usage extension: "Encryption", "Signing", both,
        /// or "Any" when the certificate does not say.
        /// </summary>
        public static string GetCertType(X509Certificate2 certificate)
        {
            // A certificate whose key usage has DigitalSignature and KeyEncipherment gives
            // "Encryption, Signing"; one without the extension matches neither test and gives
            // "Any".
            var types = new List<string>();
            if (IsEncryptionCertificate(certificate))
            {
                types.Add("Encryption");
            }
            if (IsSigningCertificate(certificate))
            {
                types.Add("Signing");
            }
            return types.Count == 0 ? "Any" : string.Join(", ", types.ToArray());
        }

        /// <summary>
        /// Throws unless the certificate is valid now and signed by one of the given CAs.
        /// </summary>
        public static void VerifyCertificateChain(X509Certificate2 certificate, X509Certificate2Collection cas)
        {
            // An empty or null CA set fails at once, even for a certificate that would otherwise
            // verify.
            if (cas == null || cas.Count == 0)
            {
                throw new CryptographicException("No known CAs to verify the certificate against.");
            }
            var cert = ConvertToBC(certificate);
            // BouncyCastle throws here when the current time lies outside the certificate's
            // validity period.
            cert.CheckValidity();
            foreach (X509Certificate2 ca in cas)
            {
                var bcCa = ConvertToBC(ca);
                // A CA is tried only when its subject equals the certificate's issuer. Only this
                // one signature is checked; the CA's own validity is not.
                if (!bcCa.SubjectDN.Equivalent(cert.IssuerDN))
                {
                    continue;
                }
                // A wrong key or a bad signature moves on to the next CA with the same name, so a
                // CA that has been reissued with a new key can still match.
                try
                {
                    cert.Verify(bcCa.GetPublicKey());
                    return;
                }
                catch (InvalidKeyException)
                {
                }
                catch (SignatureException)
                {
                }
            }
            throw new CryptographicException(string.Format("The certificate ({0}) is not issued by a known CA (issuer {1}).", certificate.Subject, certificate.Issuer));
        }

        /// <summary>
        /// When either text cannot be read or the key is encrypted, this throws instead of
        /// returning false.
        /// </summary>
        public static bool VerifyCertAndPrivateKeyMatch(string certificatePEM, string privateKeyPEM)
        {
            return PublicKeyMatches(ReadCertificate(certificatePEM), ReadPrivateKey(privateKeyPEM, null));
        }

        /// <summary>
        /// The unencrypted PEM of an RSA private key, asking for the password if the key is encrypted.
        /// </summary>
        public static string DecodeOpenSSLPrivateKey(string privateKeyPEM, PasswordCallback takePassword)
        {
            // The key is decrypted while it is read, and PemWriter writes it back with no
            // encryption, which gives plain PEM.
            return WritePem(ReadPrivateKey(privateKeyPEM, takePassword));
        }

        /// <summary>
        /// Reads a certificate and private key from a PKCS#12 (.p12, .pfx), PEM or DER file. What the
        /// file does not hold comes back null.
        /// </summary>
        public static void LoadFromFile(string filename, PasswordCallback takePassword, out string pem, out string privateKey)
        {
            // Both outputs are set first, so every early return leaves them defined.
            pem = null;
            privateKey = null;
            byte[] data = File.ReadAllBytes(filename);
            // Only the file extension decides whether the file is PKCS#12; any other file is
            // examined as text.
            string ext = Path.GetExtension(filename).ToLowerInvariant();
            if (ext == ".p12" || ext == ".pfx")
            {
                // The callback is called once, before it is known whether the file needs a
                // password; a null SecureString becomes an empty password.
                var store = new Pkcs12Store(new MemoryStream(data), ToCharArray(takePassword()));
                // The first alias that holds a key wins, together with the certificate stored
                // under that alias.
                foreach (string alias in store.Aliases)
                {
                    if (store.IsKeyEntry(alias))
                    {
                        privateKey = WritePem(store.GetKey(alias).Key);
                        pem = WritePem(store.GetCertificate(alias).Certificate);
                        return;
                    }
                }
                // With no key entry, the certificate of the first alias is returned alone; an
                // empty store leaves both outputs null.
                foreach (string alias in store.Aliases)
                {
                    pem = WritePem(store.GetCertificate(alias).Certificate);
                    return;
                }
                return;
            }

            // ASCII decoding is enough to look for the PEM header; binary bytes only turn into
            // meaningless characters.
            string text = System.Text.Encoding.ASCII.GetString(data);
            if (!text.Contains("-----BEGIN"))
            {
                // Without a header, the raw bytes are read as one DER certificate.
                pem = WritePem(new X509CertificateParser().ReadCertificate(data));
                return;
            }
            var reader = new PemReader(new StringReader(text), new PasswordFinder(takePassword));
            object o;
            // Every PEM block is read. The first certificate is kept, and each private key
            // replaces the one before it, so the last key in the file wins.
            while ((o = reader.ReadObject()) != null)
            {
                if (o is BCX509Certificate && pem == null)
                {
                    pem = WritePem(o);
                }
                else if (o is AsymmetricCipherKeyPair)
                {
                    // A traditional RSA key block reads as a key pair, and only its private half
                    // is written.
                    privateKey = WritePem(((AsymmetricCipherKeyPair) o).Private);
                }
                else if (o is RsaPrivateCrtKeyParameters)
                {
                    // A key that reads as bare RSA parameters, such as a PKCS#8 block, is written
                    // as it is.
                    privateKey = WritePem(o);
                }
            }
        }

        /// <summary>
        /// Of the certificates valid now, the newest for encryption and the newest for signing; null
        /// where there is none.
        /// </summary>
        public static void GetCurrentCertificates(IEnumerable<X509Certificate2> certificates, out X509Certificate2 encryptionCertificate, out X509Certificate2 signingCertificate)
        {
            // DateTime.Now is local time, as are NotBefore and NotAfter. Sorting by NotBefore puts
            // the newest first, and a certificate with both usages can come back in both outputs.
            var valid = certificates.Where(c => c.NotBefore <= DateTime.Now && DateTime.Now <= c.NotAfter)
                                    .OrderByDescending(c => c.NotBefore).ToList();
            encryptionCertificate = valid.FirstOrDefault(IsEncryptionCertificate);
            signingCertificate = valid.FirstOrDefault(IsSigningCertificate);
        }

        /// <summary>
        /// A certificate with no key usage extension counts as neither kind here.
        /// </summary>
        private static bool IsEncryptionCertificate(X509Certificate2 certificate)
        {
            var usage = certificate.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault();
            return usage != null && (usage.KeyUsages & (X509KeyUsageFlags.KeyEncipherment | X509KeyUsageFlags.DataEncipherment)) != 0;
        }

        private static bool IsSigningCertificate(X509Certificate2 certificate)
        {
            var usage = certificate.Extensions.OfType<X509KeyUsageExtension>().FirstOrDefault();
            return usage != null && (usage.KeyUsages & (X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.NonRepudiation)) != 0;
        }

        private static BCX509Certificate ReadCertificate(string certificatePEM)
        {
            // Text without a PEM header is taken as base64 DER, and text that is not valid base64
            // throws a FormatException from Convert.
            if (!certificatePEM.Contains("-----BEGIN"))
            {
                return new X509CertificateParser().ReadCertificate(Convert.FromBase64String(certificatePEM));
            }
            // Only the first PEM object is read; if it is a key or anything else, the error below
            // is thrown.
            var cert = new PemReader(new StringReader(certificatePEM)).ReadObject() as BCX509Certificate;
            if (cert == null)
            {
                throw new CryptographicException("The text is not a PEM certificate (" + CryptoExceptionType.InvalidData + ").");
            }
            return cert;
        }

        private static RsaPrivateCrtKeyParameters ReadPrivateKey(string privateKeyPEM, PasswordCallback takePassword)
        {
            object o;
            try
            {
                // The PEM reader asks PasswordFinder for a password only when it meets an
                // encrypted block. With a null callback, PasswordFinder throws a
                // PasswordException, which becomes the EncryptedPrivateKey error below.
                o = new PemReader(new StringReader(privateKeyPEM), new PasswordFinder(takePassword)).ReadObject();
            }
            catch (PasswordException e)
            {
                throw new CryptographicException("The private key is encrypted (" + CryptoExceptionType.EncryptedPrivateKey + ").", e);
            }
            // Traditional RSA PEM gives a key pair and PKCS#8 gives the key alone; both end up as
            // the private part.
            if (o is AsymmetricCipherKeyPair)
            {
                o = ((AsymmetricCipherKeyPair) o).Private;
            }
            // Keys of other algorithms, and RSA keys without CRT parameters, are refused.
            var key = o as RsaPrivateCrtKeyParameters;
            if (key == null)
            {
                throw new CryptographicException("The text is not an RSA private key (" + CryptoExceptionType.UnsupportedCertificateType + ").");
            }
            return key;
        }

        private static bool PublicKeyMatches(BCX509Certificate certificate, RsaPrivateCrtKeyParameters privateKey)
        {
            var publicKey = certificate.GetPublicKey() as RsaKeyParameters;
            // Both public parts must be equal, and a key from another pair has a different
            // modulus.
            return publicKey != null && publicKey.Modulus.Equals(privateKey.Modulus) && publicKey.Exponent.Equals(privateKey.PublicExponent);
        }

        /// <summary>
        /// This handles certificates and keys alike. The flush pushes the PEM writer's text into
        /// the StringWriter before it is read.
        /// </summary>
        private static string WritePem(object o)
        {
            var sw = new StringWriter();
            var writer = new PemWriter(sw);
            writer.WriteObject(o);
            writer.Writer.Flush();
            return sw.ToString();
        }

        /// <summary>
        /// The password is copied to unmanaged memory and read into a managed array; the unmanaged
        /// copy is then zeroed and freed whatever happens.
        /// </summary>
        private static char[] ToCharArray(SecureString secure)
        {
            if (secure == null)
            {
                return new char[0];
            }
            IntPtr ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(ptr).ToCharArray();
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }

        /// <summary>
        /// Passes BouncyCastle's request for a password on to the caller's callback.
        /// </summary>
        private class PasswordFinder : IPasswordFinder
        {
            private readonly PasswordCallback _takePassword;

            public PasswordFinder(PasswordCallback takePassword)
            {
                _takePassword = takePassword;
            }

            public char[] GetPassword()
            {
                if (_takePassword == null)
                {
                    throw new PasswordException("A password is needed.");
                }
                return ToCharArray(_takePassword());
            }
        }
    }
}
