/*
 * Tests the crypto helpers: an encrypted string field inside an XML config, MD5-based crypt
 * hashes, and certificate handling against certificates made on the fly with BouncyCastle. NewKey,
 * Pem and Issue build a small chain on each run, a self-signed CA and a leaf signed by it. The
 * certificate test then loads, describes and verifies that chain.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Tests.Common
{
    public class CryptoToolsTests
    {
        [Fact]
        public void CryptoStringIsEncryptedInXmlAndReadBack()
        {
            var config = new WSConnConfig { Host = "her.example", Password = "hemmelig" };
            string xml = config.ToString();
            // The serialized XML must not hold the plain password, yet reading it back through
            // ConfigHandler restores it, so the field is encrypted on write and decrypted on read.
            Assert.DoesNotContain("hemmelig", xml);

            var read = ConfigHandler.ReadFromStream<WSConnConfig>(new MemoryStream(Encoding.Unicode.GetBytes(xml)));
            Assert.Equal("her.example", read.Host);
            Assert.Equal("hemmelig", read.Password);
        }

        [Fact]
        public void MD5CryptMatchesKnownValues()
        {
            // The salt is cut to 8 characters, as saltstri in the output shows. A salt already in
            // $1$...$ form is taken as is, even for an empty password.
            Assert.Equal("$1$saltstri$qQY4WxjABChYG1ccLpfkz/", MD5Crypt.crypt("password", "saltstring"));
            Assert.Equal("$1$abcdefgh$M55TzYaaccxVGbptZWaxX/", MD5Crypt.crypt("", "$1$abcdefgh$"));
            string hash = MD5Crypt.crypt("blåbær");
            Assert.True(MD5Crypt.validate("blåbær", hash));
            Assert.False(MD5Crypt.validate("blabar", hash));
            // A stored value without the $1$ form makes validate return false rather than throw.
            Assert.False(MD5Crypt.validate("blåbær", "plain"));
        }

        private static AsymmetricCipherKeyPair NewKey()
        {
            var generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            return generator.GenerateKeyPair();
        }

        private static string Pem(object o)
        {
            var sw = new StringWriter();
            new PemWriter(sw).WriteObject(o);
            return sw.ToString();
        }

        private static Org.BouncyCastle.X509.X509Certificate Issue(string subject, AsymmetricCipherKeyPair key, string issuer, AsymmetricCipherKeyPair issuerKey)
        {
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.Now.Ticks));
            generator.SetSubjectDN(new X509Name(subject));
            generator.SetIssuerDN(new X509Name(issuer));
            // The validity window runs one day either side of now, so the certificate is valid
            // when the test runs, whatever the clock's offset.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(1));
            generator.SetPublicKey(key.Public);
            // Key encipherment as the only, critical key usage is what GetCertType reports as
            // Encryption.
            generator.AddExtension(X509Extensions.KeyUsage, true, new KeyUsage(KeyUsage.KeyEncipherment));
            return generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", issuerKey.Private));
        }

        [Fact]
        public void CertificateHelperReadsVerifiesAndDescribesAMadeCertificate()
        {
            var caKey = NewKey();
            var key = NewKey();
            var ca = Issue("CN=Test CA, C=NO", caKey, "CN=Test CA, C=NO", caKey);
            var leaf = Issue("CN=Link Test, O=Galbemex, C=NO", key, "CN=Test CA, C=NO", caKey);

            X509Certificate2 cert = CertificateHelper.CreateX509(Pem(leaf), Pem(key.Private));
            Assert.True(cert.HasPrivateKey);
            Assert.Equal("Link Test", CertificateHelper.GetCN(cert));
            Assert.Contains("O=Galbemex", CertificateHelper.GetDN(cert));
            Assert.Equal("Encryption", CertificateHelper.GetCertType(cert));
            // ConvertToBC gives an object equal to the BouncyCastle certificate it came from, and
            // exporting to PEM and importing again keeps the raw bytes identical.
            Assert.Equal(leaf, CertificateHelper.ConvertToBC(cert));
            Assert.Equal(cert.RawData, CertificateHelper.CreateX509(CertificateHelper.CreatePEM(cert)).RawData);

            var cas = new X509Certificate2Collection(CertificateHelper.CreateX509(Pem(ca)));
            CertificateHelper.VerifyCertificateChain(cert, cas);

            var otherKey = NewKey();
            // This CA has the same name but a different key, so the issuer name matches but the
            // signature does not, and chain verification throws.
            var other = new X509Certificate2Collection(CertificateHelper.CreateX509(Pem(Issue("CN=Test CA, C=NO", otherKey, "CN=Test CA, C=NO", otherKey))));
            Assert.Throws<CryptographicException>(() => CertificateHelper.VerifyCertificateChain(cert, other));
            Assert.False(CertificateHelper.VerifyCertAndPrivateKeyMatch(Pem(leaf), Pem(otherKey.Private)));
            // A private key that does not belong to the certificate makes the match check false
            // and CreateX509 throw.
            Assert.Throws<CryptographicException>(() => CertificateHelper.CreateX509(Pem(leaf), Pem(otherKey.Private)));
        }
    }
}
