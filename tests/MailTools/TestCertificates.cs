/*
 * Makes a throwaway self-signed certificate. BouncyCastle generates a 1024-bit RSA key pair and
 * builds a certificate whose issuer and subject are the same name, then signs it with that key
 * using SHA-256. The certificate and private key are each written as PEM text and passed to
 * CertificateHelper.CreateX509 to produce the X509Certificate2.
 */
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Tests.MailTools
{
    /// <summary>Self-signed RSA certificates with their private keys, made for each test run.</summary>
    internal static class TestCertificates
    {
        public static X509Certificate2 Create(string subject)
        {
            var random = new SecureRandom();
            var keyGenerator = new RsaKeyPairGenerator();
            keyGenerator.Init(new KeyGenerationParameters(random, 1024));
            AsymmetricCipherKeyPair key = keyGenerator.GenerateKeyPair();

            var generator = new X509V3CertificateGenerator();
            var name = new X509Name(subject);
            // The serial comes from the current tick count, so certificates made at different
            // instants get different serials.
            generator.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            // Validity starts one day back, so a small clock difference cannot make the
            // certificate not yet valid. It lasts 30 days.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(30));
            generator.SetPublicKey(key.Public);
            var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", key.Private, random));

            return CertificateHelper.CreateX509(Pem(certificate), Pem(key.Private));
        }

        private static string Pem(object value)
        {
            var writer = new StringWriter();
            var pem = new PemWriter(writer);
            pem.WriteObject(value);
            // Flushing pushes any buffered PEM text into the StringWriter before ToString reads
            // it.
            pem.Writer.Flush();
            return writer.ToString();
        }
    }
}
