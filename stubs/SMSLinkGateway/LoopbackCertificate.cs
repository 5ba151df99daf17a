// Stand-in part: the TLS certificate of the SMSLink gateway stand-in. A self-signed certificate for
// "localhost" (made with BouncyCastle, kept at the path given), trusted for the user running it in
// Mono's certificate store, so that the SMS module's own check of the gateway's certificate (no
// policy errors) passes on this machine.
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
            if (!File.Exists(path))
            {
                File.WriteAllBytes(path, Create());
            }
            var certificate = new X509Certificate2(path, "", X509KeyStorageFlags.Exportable);
            Trust(path + ".pem", "-----BEGIN CERTIFICATE-----\n" + Convert.ToBase64String(certificate.RawData, Base64FormattingOptions.InsertLineBreaks) + "\n-----END CERTIFICATE-----\n");
            return certificate;
        }

        /// <summary>
        /// Puts the certificate in the user's trust directory of Mono's TLS (~/.config/.mono/new-certs/Trust,
        /// files named by OpenSSL's subject hash, as Mono's cert-sync names them) unless it is there,
        /// beside the certificates of the same name already there.
        /// </summary>
        private static void Trust(string pemPath, string pem)
        {
            File.WriteAllText(pemPath, pem);
            string hash;
            using (var openssl = Process.Start(new ProcessStartInfo("openssl", "x509 -hash -noout -in \"" + pemPath + "\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                hash = openssl.StandardOutput.ReadToEnd().Trim();
                openssl.WaitForExit();
            }
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(directory);
            for (int i = 0; ; i++)
            {
                string file = Path.Combine(directory, hash + "." + i);
                if (!File.Exists(file))
                {
                    File.WriteAllText(file, pem);
                    return;
                }
                if (File.ReadAllText(file) == pem)
                {
                    return;
                }
            }
        }

        private static byte[] Create()
        {
            var random = new SecureRandom(new CryptoApiRandomGenerator());
            var keys = new RsaKeyPairGenerator();
            keys.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(random, 2048));
            var pair = keys.GenerateKeyPair();

            // The name is the certificate's own (Mono's TLS finds a trusted certificate by its name's
            // hash); the host name checked is the alternative name localhost.
            var name = new X509Name("CN=localhost,OU=SMSLink gateway stand-in " + Guid.NewGuid().ToString("N"));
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
