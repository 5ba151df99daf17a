// Stand-in part: the TLS certificate of the SMSLink gateway stand-in. A self-signed certificate for
// "localhost" (made with BouncyCastle, kept at the path given), trusted when it is made for the
// user running it in Mono's certificate store (with Mono's cert-sync), so that the SMS module's own
// check of the gateway's certificate (no policy errors) passes on this machine.
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Prng;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace SMSLinkGateway
{
    public static class LoopbackCertificate
    {
        private static readonly object _lock = new object();

        public static X509Certificate2 LoadOrCreate(string path)
        {
            lock (_lock)
            {
                return LoadOrCreateLocked(path);
            }
        }

        private static X509Certificate2 LoadOrCreateLocked(string path)
        {
            bool created = !File.Exists(path);
            if (created)
            {
                File.WriteAllBytes(path, Create());
            }
            var certificate = new X509Certificate2(path, "", X509KeyStorageFlags.Exportable);
            if (created)
            {
                string pem = path + ".pem";
                File.WriteAllText(pem, "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(certificate.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
                using (var sync = Process.Start(new ProcessStartInfo("cert-sync", "--quiet --user \"" + pem + "\"") { UseShellExecute = false }))
                {
                    sync.WaitForExit();
                }
            }
            return certificate;
        }

        private static byte[] Create()
        {
            var random = new SecureRandom(new CryptoApiRandomGenerator());
            var keys = new RsaKeyPairGenerator();
            keys.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(random, 2048));
            var pair = keys.GenerateKeyPair();

            var name = new X509Name("CN=localhost");
            var generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ProbablePrime(120, random));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddYears(10));
            generator.SetPublicKey(pair.Public);
            generator.AddExtension(X509Extensions.BasicConstraints, true, new BasicConstraints(true));
            generator.AddExtension(X509Extensions.SubjectAlternativeName, false, new GeneralNames(new GeneralName(GeneralName.DnsName, "localhost")));
            var certificate = generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", pair.Private, random));

            var pkcs12 = new Pkcs12StoreBuilder().Build();
            pkcs12.SetKeyEntry("localhost", new AsymmetricKeyEntry(pair.Private), new[] { new X509CertificateEntry(certificate) });
            using (var stream = new MemoryStream())
            {
                pkcs12.Save(stream, new char[0], random);
                return stream.ToArray();
            }
        }
    }
}
