/*
 * Shared set-up for the processing tests, and the plain, encrypted, routed, POP3 and
 * multi-threaded cases. ProcessingDatabase rebuilds one SQL Server database for the test class.
 * Each test stores its own organisations, partners, integrations and postboxes through
 * BusinessLayer, pointing at folders under a temporary directory of its own. Run loads the
 * configuration, fetches exactly one message through the input handler of an integration or
 * postbox, and has ProcessAll drive ServerMessageProcessor until nothing is pending. The tests
 * then check what ends up in the folders and the database. Files written to a partner folder can
 * be moved into a postbox folder to act as the returning side.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Xunit;

namespace Tests.Server.Processing
{
    /// <summary>One Link database for the processing tests, as ULService makes it, named per checkout.</summary>
    public class ProcessingDatabase
    {
        /// <summary>
        /// Local SQL Server with Windows authentication. The catalog name ends in the low 16 bits
        /// of the base directory's hash, a number from 0 to 65535, so checkouts in different
        /// directories get different databases.
        /// </summary>
        public static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=LinkProcessing" + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0xffff);

        /// <summary>
        /// xUnit builds this once for the test class, through IClassFixture, before the first test
        /// runs.
        /// </summary>
        public ProcessingDatabase()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
            // Dropped and rebuilt, so each test class run starts from a new schema; the tests keep
            // apart by using unique names, not by cleaning up.
            dm.DropDatabase();
            dm.UpdateAll(true);
        }
    }

    /// <summary>What AppdomainService hands the message processor: business layers and inserters on one database.</summary>
    internal class BusinessFactory : IBusinessFactory
    {
        /// <summary>
        /// Each call gives a new instance on the shared database.
        /// </summary>
        public IBusinessLayer CreateBusinessLayer() { return new BusinessLayer(ProcessingDatabase.ConnectionString); }
        public IMessageInserter CreateMessageInserter() { return new MessageInserter(ProcessingDatabase.ConnectionString); }
    }

    /// <summary>
    /// The message pipeline as the server runs it: an input handler stores the message, then
    /// ServerMessageProcessor runs its stages through ProcessFactory, on the configuration that
    /// LoadedConfiguration has read from the database. Each test uses organisations, partners and
    /// folders of its own.
    /// </summary>
    public partial class ProcessingTests : IClassFixture<ProcessingDatabase>, IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own folder root,
        /// which Dispose removes.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "LinkProcessing_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Recursive, so every folder and file the test made under the root is deleted.
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// A new business layer on each call; the tests wrap it in using.
        /// </summary>
        private static BusinessLayer Backend() { return new BusinessLayer(ProcessingDatabase.ConnectionString); }

        private string Folder(string name)
        {
            var path = Path.Combine(_folder, name);
            // A second call with the same name returns the same folder, because CreateDirectory
            // does nothing when the folder exists.
            Directory.CreateDirectory(path);
            return path;
        }

        private static ULadapter Hdd(string directory)
        {
            return new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = directory } };
        }

        private static ULorg StoreOrg(BusinessLayer bl, string name)
        {
            var org = new ULorg { Name = name, EmailAddress = name + "@org.test" };
            org.OrgId = bl.storeOrg(org);
            return org;
        }

        private static ULintegration StoreIntegration(BusinessLayer bl, ULorg org, string inFolder, string outFolder, params ULroutingEndpoint[] receivers)
        {
            // Direct-link routing puts every receiver on the default node; with no receivers the
            // integration only receives.
            var integration = new ULintegration { Name = org.Name + "-epj", OrgId = org.OrgId, InSetting = Hdd(inFolder), OutSetting = Hdd(outFolder), ScheduleEntry = new ScheduleEntry { Interval = 60 } };
            integration.Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() };
            foreach (var receiver in receivers)
                integration.Routing.DefaultNode.Endpoints.Add(receiver);
            integration.IntegrationId = bl.storeIntegration(integration);
            return integration;
        }

        private static ULpartner StorePartner(BusinessLayer bl, string name, ULPartnerAgreement agreement, string emailAddress = null)
        {
            var partner = new ULpartner { Name = name, EmailAddress = emailAddress ?? name + "@partner.test" };
            partner.PartnerAgreements.Add(agreement);
            // The returned object has the partner id but not the agreement ids; Stored reloads it
            // when those ids are needed.
            partner.PartnerId = bl.storePartner(partner);
            return partner;
        }

        /// <summary>The partner as stored, with the ids of its agreements.</summary>
        private static ULpartner Stored(BusinessLayer bl, ULpartner partner)
        {
            // Single throws unless exactly one stored partner has this id.
            return bl.getPartners().Single(a => a.PartnerId == partner.PartnerId);
        }

        private static ULpostbox StorePostbox(BusinessLayer bl, string name, string folder)
        {
            var postbox = new ULpostbox { Name = name, Adapter = Hdd(folder), ScheduleEntry = new ScheduleEntry { Interval = 60 } };
            postbox.PostboxId = bl.storePostbox(postbox);
            return postbox;
        }

        private static string Mime(string from, string to, string subject, string body)
        {
            // Headers end in CRLF and a blank line comes before the body; text/xml with 8bit
            // transfer keeps the body unencoded.
            return "From: " + from + "\r\nTo: " + to + "\r\nSubject: " + subject + "\r\nMIME-Version: 1.0\r\n"
                + "Content-Type: text/xml; charset=utf-8\r\nContent-Transfer-Encoding: 8bit\r\n\r\n" + body + "\r\n";
        }

        private static int Pending()
        {
            // Counts the messages still in processing; ProcessAll stops once this reaches zero.
            using (var bl = Backend())
                return bl.getProcessingMessages().Count;
        }

        /// <summary>Reads the configuration, fetches the input folder through its handler and processes every message.</summary>
        private static void Run(IInputEndpoint inputEndpoint, bool testMode = true, bool multiThreaded = false)
        {
            var factory = new BusinessFactory();
            // The configuration is loaded from what the test has just stored, before the handler
            // and processor are made.
            using (var bl = Backend())
                LoadedConfiguration.Init(bl);
            // A postbox gets the postbox handler; any other endpoint is cast to ULintegration.
            using (var handler = inputEndpoint is ULpostbox
                ? ComHandler.GetInputHandler((ULpostbox)inputEndpoint, factory)
                : ComHandler.GetInputHandler((ULintegration)inputEndpoint, factory))
            using (var inserter = factory.CreateMessageInserter())
            using (var bl = Backend())
                Assert.Equal(1, handler.GetMessages(inserter, bl, Log.Instance));
            // Processing starts only after the fetch has stored the message.
            ProcessAll(testMode, multiThreaded);
        }

        /// <summary>Runs ServerMessageProcessor until no message is due, ten rounds at the most.</summary>
        private static void ProcessAll(bool testMode = true, bool multiThreaded = false)
        {
            // The loop ends after ten rounds or when no message is pending, whichever comes first;
            // a message may take several rounds to pass through its stages.
            using (var processor = new ServerMessageProcessor(new ServerMessageProcessObjectFactory(new ProcessFactory(), new BusinessFactory()), multiThreaded, testMode))
                for (int tick = 0; tick < 10 && Pending() > 0; tick++)
                    processor.ProcessAllMessages(true);
        }

        [Fact]
        public void APlainMessageFromAPartnerInAPostboxFolderIsRoutedBySenderAddressToTheOrganisationsIntegrationFolder()
        {
            string inbox = Folder("postbox"), epjOut = Folder("epj-out");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "plainorg");
                // The integration has no receivers; the partner's plain agreement with the
                // organisation is what lets the sender's address lead to it.
                StoreIntegration(bl, org, Folder("epj-in"), epjOut);
                StorePartner(bl, "plainpartner", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                postbox = StorePostbox(bl, "plainbox", inbox);
            }
            // From matches the partner's stored address and To matches the organisation's address.
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("plainpartner@partner.test", "plainorg@org.test", "Test", "<Melding>hei</Melding>"));

            Run(postbox);

            var delivered = Assert.Single(Directory.GetFiles(epjOut, "*.xml"));
            Assert.Contains("<Melding>hei</Melding>", File.ReadAllText(delivered));
            // The postbox folder is empty once the message has been taken.
            Assert.Empty(Directory.GetFiles(inbox));
        }

        [Fact]
        public void AMessageFromAnIntegrationFolderIsRoutedToItsPartnerAndWrittenPlainEnvelopedToTheDefaultOutserverFolder()
        {
            string epjIn = Folder("epj-in"), partnerOut = Folder("partner-out");
            ULintegration integration;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "outorg");
                var partner = Stored(bl, StorePartner(bl, "outpartner", new ULPartnerAgreementPlain { OrgId = org.OrgId }));
                // The partner is reloaded so that the endpoint has the agreement id.
                integration = StoreIntegration(bl, org, epjIn, Folder("epj-out"), new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeOutserver(new ULoutserver { Name = "out-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
            }
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>til partner</Melding>");

            Run(integration);

            var sent = File.ReadAllText(Assert.Single(Directory.GetFiles(partnerOut, "*.xml")));
            Assert.Contains("outpartner@partner.test", sent);
            // The plain envelope carries the payload as base64 of its UTF-8 bytes.
            Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("<Melding>til partner</Melding>")), sent);
        }

        /// <summary>
        /// The partner's address is the organisation's own, so what the server writes to the
        /// partner's folder comes back to it as that partner's message in a postbox.
        /// </summary>
        [Fact]
        public void ASymCryptEnvelopedMessageToAPartnerComesBackThroughAPostboxDecryptedToTheIntegrationFolder()
        {
            string epjIn = Folder("epj-in"), epjOut = Folder("epj-out"), partnerOut = Folder("partner-out");
            ULintegration integration;
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "symorg");
                var agreement = new ULPartnerAgreementSymCrypt { OrgId = org.OrgId };
                agreement.SymCryptSetting.Key = "hemmelig nokkel";
                // The partner's address is the organisation's own, so the returning mail reaches
                // the organisation.
                var partner = Stored(bl, StorePartner(bl, "sympartner", agreement, org.EmailAddress));
                integration = StoreIntegration(bl, org, epjIn, epjOut, new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeOutserver(new ULoutserver { Name = "sym-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
                postbox = StorePostbox(bl, "symbox", Folder("postbox"));
            }
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>hemmelig</Melding>");

            Run(integration);
            var sent = Assert.Single(Directory.GetFiles(partnerOut, "*.xml"));
            // The written message does not contain the base64 of the plaintext, which shows the
            // payload was encrypted.
            Assert.DoesNotContain(Convert.ToBase64String(Encoding.UTF8.GetBytes("<Melding>hemmelig</Melding>")), File.ReadAllText(sent));
            File.Move(sent, Path.Combine(postbox.Adapter.AdapterHdd.Directory, "m1.eml"));
            Run(postbox);

            // Decrypted with the same key, the delivered file equals the original text exactly.
            Assert.Equal("<Melding>hemmelig</Melding>", File.ReadAllText(Assert.Single(Directory.GetFiles(epjOut, "*.xml"))));
        }

        [Fact]
        public void APartnersMessageIsRoutedByTheOrganisationsPartnerRoutingToOneOfItsIntegrations()
        {
            string inbox = Folder("postbox"), aOut = Folder("a-out"), bOut = Folder("b-out");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "routedorg");
                StoreIntegration(bl, org, Folder("a-in"), aOut);
                var b = StoreIntegration(bl, org, Folder("b-in"), bOut);
                var partner = StorePartner(bl, "routedpartner", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                // The partner node sends messages from this partner id to integration b.
                var node = new ULroutingNodePartner { PartnerIds = new System.Collections.Generic.List<int> { partner.PartnerId } };
                node.Endpoints.Add(new ULroutingEndpointIntegration(b));
                // The default node fails, so a partner not named in any node gets no delivery.
                org.Routing = new ULroutingPartner { DefaultNode = new ULroutingNodeDefault { Fail = true } };
                org.Routing.RoutingNodes.Add(node);
                // Stored again to save the routing on the existing organisation.
                bl.storeOrg(org);
                postbox = StorePostbox(bl, "routedbox", inbox);
            }
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("routedpartner@partner.test", "routedorg@org.test", "Test", "<Melding>til b</Melding>"));

            Run(postbox);

            Assert.Empty(Directory.GetFiles(aOut));
            Assert.Contains("<Melding>til b</Melding>", File.ReadAllText(Assert.Single(Directory.GetFiles(bOut, "*.xml"))));
        }

        /// <summary>A self-signed certificate and its private key, as PEM.</summary>
        internal static string[] CertificateAndKey(string subject)
        {
            var random = new Org.BouncyCastle.Security.SecureRandom();
            var keys = new Org.BouncyCastle.Crypto.Generators.RsaKeyPairGenerator();
            // 1024-bit RSA keys from a secure random source.
            keys.Init(new Org.BouncyCastle.Crypto.KeyGenerationParameters(random, 1024));
            var key = keys.GenerateKeyPair();
            var generator = new Org.BouncyCastle.X509.X509V3CertificateGenerator();
            var name = new Org.BouncyCastle.Asn1.X509.X509Name(subject);
            // The serial comes from the current ticks, so certificates made at different moments
            // get different serials.
            generator.SetSerialNumber(Org.BouncyCastle.Math.BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            // Issuer and subject are the same name, which makes the certificate self-signed.
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            // Valid from a day back to thirty days ahead, so it is in force at once.
            generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            generator.SetNotAfter(DateTime.UtcNow.AddDays(30));
            generator.SetPublicKey(key.Public);
            var certificate = generator.Generate(new Org.BouncyCastle.Crypto.Operators.Asn1SignatureFactory("SHA256WITHRSA", key.Private, random));
            // Casting one element to object makes this an object array that holds both the
            // certificate and the private key; each is written as PEM, certificate first.
            return new[] { certificate, (object)key.Private }.Select(o =>
            {
                var writer = new StringWriter();
                new Org.BouncyCastle.OpenSsl.PemWriter(writer).WriteObject(o);
                return writer.ToString();
            }).ToArray();
        }

        [Fact]
        public void AMessageFromAnIntegrationIsEbXmlEnvelopedAndSignedForItsKithPartner()
        {
            string epjIn = Folder("epj-in"), partnerOut = Folder("partner-out");
            ULintegration integration;
            using (var bl = Backend())
            {
                var orgKeys = CertificateAndKey("CN=ebxorg");
                // The organisation's certificate and private key sign the outgoing message; HER
                // 1001 identifies it in the agreement.
                var org = new ULorg { Name = "ebxorg", EmailAddress = "ebxorg@org.test", Certificate = orgKeys[0], PrivateKey = orgKeys[1] };
                org.OrgIdents.Add(new ULident { TypeId = "HER", Ident = "1001" });
                org.OrgId = bl.storeOrg(org);
                bl.storeCA(new ULRootCertificate { Cn = "ebxorg", Cert = orgKeys[0] });
                var agreement = new ULPartnerAgreementEbxml { OrgId = org.OrgId, CpaId = "cpa-ebx-" + Guid.NewGuid().ToString("N") };
                agreement.Cppa = new ULCppa { Process = enumEbxmlProcess.Kith, CppTemplate = new ULPartnerAgreementEbxmlTemplate { CppTemplateId = 1, IsDefinedTemplate = true } };
                // The partner gets a certificate of its own, unlike in the round-trip tests.
                var partnerCertificate = CertificateAndKey("CN=ebxpartner")[0];
                bl.storeCA(new ULRootCertificate { Cn = "ebxpartner", Cert = partnerCertificate });
                var partner = new ULpartner { Name = "ebxpartner", EmailAddress = "ebxpartner@partner.test", Certificate = partnerCertificate };
                partner.PartnerIdents.Add(new ULident { TypeId = "HER", Ident = "2002" });
                partner.PartnerAgreements.Add(agreement);
                partner.PartnerId = bl.storePartner(partner);
                partner = Stored(bl, partner);
                integration = StoreIntegration(bl, org, epjIn, Folder("epj-out"), new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeOutserver(new ULoutserver { Name = "ebx-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
            }
            // The overrides are set on the object passed to Run; DIALOGMELDING shows up as the
            // ebXML service S-DIALOGMELDING checked below.
            integration.InSetting.AdapterHdd.IsOverrideMessageType = true;
            integration.InSetting.AdapterHdd.OverrideMessageType = "DIALOGMELDING";
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>ebxml</Melding>");

            Run(integration);

            using (var sent = File.OpenRead(Assert.Single(Directory.GetFiles(partnerOut, "*.xml"))))
            {
                var mime = new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage(sent, Log.Instance);
                Assert.Equal("ebxpartner@partner.test", mime.Recipients[0].Address);
                var soap = new StreamReader(mime.Attachments[0].GetAttachment()).ReadToEnd();
                // Attachment 0 is the SOAP envelope and attachment 1 is the payload.
                Assert.Contains("<eb:Service>S-DIALOGMELDING</eb:Service>", soap);
                Assert.Contains("<SignatureValue>", soap);
                // The payload attachment does not show the plaintext.
                Assert.DoesNotContain("<Melding>ebxml</Melding>", new StreamReader(mime.Attachments[1].GetAttachment()).ReadToEnd());
            }
        }

        /// <summary>
        /// The partner has the organisation's own certificate, so the message the server envelopes
        /// for it can come back through a postbox as that partner's message to the organisation.
        /// </summary>
        [Fact]
        public void AnEbXmlMessageToAKithPartnerComesBackThroughAPostboxToTheIntegrationAndIsAcknowledged()
        {
            string epjIn = Folder("epj-in"), epjOut = Folder("epj-out"), partnerOut = Folder("partner-out");
            ULintegration integration;
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var orgKeys = CertificateAndKey("CN=rtorg");
                var org = new ULorg { Name = "rtorg", EmailAddress = "rtorg@org.test", Certificate = orgKeys[0], PrivateKey = orgKeys[1] };
                org.OrgIdents.Add(new ULident { TypeId = "HER", Ident = "1001" });
                org.OrgId = bl.storeOrg(org);
                bl.storeCA(new ULRootCertificate { Cn = "rtorg", Cert = orgKeys[0] });
                var agreement = new ULPartnerAgreementEbxml { OrgId = org.OrgId, CpaId = "cpa-ebx-" + Guid.NewGuid().ToString("N") };
                agreement.Cppa = new ULCppa { Process = enumEbxmlProcess.Kith, CppTemplate = new ULPartnerAgreementEbxmlTemplate { CppTemplateId = 1, IsDefinedTemplate = true } };
                // The partner holds the organisation's own certificate.
                var partner = new ULpartner { Name = "rtpartner", EmailAddress = "rtpartner@partner.test", Certificate = orgKeys[0] };
                partner.PartnerIdents.Add(new ULident { TypeId = "HER", Ident = "2002" });
                partner.PartnerAgreements.Add(agreement);
                partner.PartnerId = bl.storePartner(partner);
                partner = Stored(bl, partner);
                postbox = StorePostbox(bl, "rtbox", Folder("postbox"));
                integration = StoreIntegration(bl, org, epjIn, epjOut, new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeOutserver(new ULoutserver { Name = "rt-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
            }
            integration.InSetting.AdapterHdd.IsOverrideMessageType = true;
            integration.InSetting.AdapterHdd.OverrideMessageType = "DIALOGMELDING";
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>ebxml</Melding>");

            Run(integration);

            // The sent message becomes the postbox's incoming mail.
            File.Move(Assert.Single(Directory.GetFiles(partnerOut, "*.xml")), Path.Combine(postbox.Adapter.AdapterHdd.Directory, "m1.eml"));
            Run(postbox);

            // The payload arrives unchanged.
            Assert.Equal("<Melding>ebxml</Melding>", File.ReadAllText(Assert.Single(Directory.GetFiles(epjOut, "*.xml"))));
            // The only file left in the partner folder is the acknowledgment the server sent back.
            using (var ack = File.OpenRead(Assert.Single(Directory.GetFiles(partnerOut, "*.xml"))))
                Assert.Contains("<eb:Acknowledgment", new StreamReader(new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage(ack, Log.Instance).Attachments[0].GetAttachment()).ReadToEnd());
        }

        [Fact]
        public void AMessageFromAnUnknownSenderEndsInTheErrorStateAndIsNotDelivered()
        {
            string inbox = Folder("postbox"), epjOut = Folder("epj-out");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "errororg");
                // No partner is stored, so the sender cannot be matched.
                StoreIntegration(bl, org, Folder("epj-in"), epjOut);
                postbox = StorePostbox(bl, "errorbox", inbox);
            }
            // From has a display name, and the error header checked below records that name.
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("\"Ukjent avsender\" <ukjent@nowhere.test>", "errororg@org.test", "Test", "<Melding>hei</Melding>"));

            Run(postbox, false);

            Assert.Empty(Directory.GetFiles(epjOut));
            using (var bl = Backend())
                Assert.Contains(bl.getMessageHeaders(enumMessageBoxType.Inbox, enumMessageStatusType.ErrorOccured, 0, 100, null), a => a.From == "Ukjent avsender");
        }

        [Fact]
        public void APlainMessageNamingItsOrganisationTwiceAmongTheRecipientsReachesThatOrganisation()
        {
            string inbox = Folder("postbox"), epjOut = Folder("epj-out");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "twiceorg");
                var other = StoreOrg(bl, "twiceother");
                StoreIntegration(bl, org, Folder("epj-in"), epjOut);
                StoreIntegration(bl, other, Folder("other-in"), Folder("other-out"));
                // The partner has plain agreements with both organisations, so the recipient
                // addresses alone decide where the message goes.
                var partner = new ULpartner { Name = "twicepartner", EmailAddress = "twicepartner@partner.test" };
                partner.PartnerAgreements.Add(new ULPartnerAgreementPlain { OrgId = org.OrgId });
                partner.PartnerAgreements.Add(new ULPartnerAgreementPlain { OrgId = other.OrgId });
                bl.storePartner(partner);
                postbox = StorePostbox(bl, "twicebox", inbox);
            }
            // The same address twice, differing only in case.
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("twicepartner@partner.test", "twiceorg@org.test, TWICEORG@org.test", "Test", "<Melding>to ganger</Melding>"));

            Run(postbox, false);

            // Single: one delivery in spite of the duplicate recipient.
            Assert.Contains("<Melding>to ganger</Melding>", File.ReadAllText(Assert.Single(Directory.GetFiles(epjOut, "*.xml"))));
        }

        [Fact]
        public void AMessageFromAnIntegrationIsRoutedByItsMessageTypeToThePartnerOfThatType()
        {
            string epjIn = Folder("epj-in"), partnerOut = Folder("partner-out");
            ULintegration integration;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "typeorg");
                var labs = Stored(bl, StorePartner(bl, "typelab", new ULPartnerAgreementPlain { OrgId = org.OrgId }));
                var others = Stored(bl, StorePartner(bl, "typeother", new ULPartnerAgreementPlain { OrgId = org.OrgId }));
                // The node for REKVISISJON sends to typelab; the default node sends to typeother.
                var node = new ULroutingNodeMessageType { MessageTypes = new System.Collections.Generic.List<string> { "REKVISISJON" } };
                node.Endpoints.Add(new ULroutingEndpointPartnerAgreement(labs, labs.PartnerAgreements[0]));
                var routing = new ULroutingMessageType { DefaultNode = new ULroutingNodeDefault() };
                routing.DefaultNode.Endpoints.Add(new ULroutingEndpointPartnerAgreement(others, others.PartnerAgreements[0]));
                routing.RoutingNodes.Add(node);
                integration = new ULintegration { Name = "typeorg-epj", OrgId = org.OrgId, InSetting = Hdd(epjIn), OutSetting = Hdd(Folder("epj-out")), ScheduleEntry = new ScheduleEntry { Interval = 60 }, Routing = routing };
                integration.IntegrationId = bl.storeIntegration(integration);
                bl.storeOutserver(new ULoutserver { Name = "type-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
            }
            integration.InSetting.AdapterHdd.IsOverrideMessageType = true;
            // This override type matches the node.
            integration.InSetting.AdapterHdd.OverrideMessageType = "REKVISISJON";
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), "<Melding>rekvisisjon</Melding>");

            Run(integration);

            Assert.Contains("typelab@partner.test", File.ReadAllText(Assert.Single(Directory.GetFiles(partnerOut, "*.xml"))));
        }

        /// <summary>
        /// The postbox is this checkout's own mailbox on the local Postfix and Dovecot
        /// (stubs/start-services.sh), as POP3Handler takes and deletes all it finds.
        /// </summary>
        [Fact]
        public void AMessageSentByMailToAPop3PostboxIsFetchedDeletedAndDeliveredToTheIntegrationFolder()
        {
            // The mailbox name ends in a number from 0 to 63, from the low six bits of the base
            // directory's hash.
            string mailbox = "server" + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 63) + "@galbemex.test", epjOut = Folder("epj-out");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = new ULorg { Name = "pop3org", EmailAddress = mailbox };
                org.OrgId = bl.storeOrg(org);
                StoreIntegration(bl, org, Folder("epj-in"), epjOut);
                StorePartner(bl, "pop3partner", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                // The POP3 adapter reads the local server on port 110 with the mailbox's own
                // login.
                var adapter = new ULadapter { ProtocolType = enumProtocolType.POP3, AdapterPop3 = new ULadapterPop3 { Server = "127.0.0.1", Port = 110, Username = mailbox, Password = "link" } };
                postbox = new ULpostbox { Name = "pop3box", Adapter = adapter, ScheduleEntry = new ScheduleEntry { Interval = 60 } };
                postbox.PostboxId = bl.storePostbox(postbox);
            }
            // Counts the messages in the mailbox and, when asked, deletes them all; the count
            // returned is the one listed before deleting.
            Func<bool, int> inMailbox = delete =>
            {
                using (var pop3 = new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.Pop3StreamClient(Log.Instance))
                {
                    pop3.Connect("127.0.0.1", 110);
                    pop3.Login(mailbox, "link");
                    var listed = pop3.List();
                    if (delete)
                        foreach (var message in listed)
                            pop3.Delete(message.MessageId);
                    pop3.Disconnect();
                    return listed.Count;
                }
            };
            // Empties whatever earlier runs left behind.
            inMailbox(true);
            using (var smtp = new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.SmtpStreamClient(Log.Instance))
            {
                // The mail goes through the local SMTP server on port 25.
                smtp.Connect("127.0.0.1", 25);
                smtp.SendMail(new Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.MimeMessage(new MemoryStream(Encoding.UTF8.GetBytes(
                    Mime("pop3partner@partner.test", mailbox, "Test", "<Melding>pop3</Melding>"))), Log.Instance));
            }
            // Polls up to 40 times, 250 ms apart, so it waits at most ten seconds for the mail to
            // arrive.
            for (int attempt = 0; attempt < 40 && inMailbox(false) == 0; attempt++)
                System.Threading.Thread.Sleep(250);

            // Run asserts that one message is fetched, so the mailbox must hold only this mail.
            Run(postbox);

            Assert.Contains("<Melding>pop3</Melding>", File.ReadAllText(Assert.Single(Directory.GetFiles(epjOut, "*.xml"))));
            // The handler has deleted the mail from the server.
            Assert.Equal(0, inMailbox(false));
        }

        /// <summary>An application receipt from a partner, for a message of the type in its OriginalMsgId.</summary>
        private static string AppRec(string originalType, string originalId, string id = null)
        {
            // Sender HER id 111 and receiver HER id 222 are fixed; 222 is the ident the HER-id
            // routing test gives its partner. Without an id, a new GUID is used.
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><AppRec xmlns=\"http://www.kith.no/xmlstds/apprec/2004-11-21\"><MsgType V=\"APPREC\" />"
                + "<MIGversion>v1.0 2004-11-21</MIGversion><GenDate>2026-12-02T09:00:00</GenDate><Id>" + (id ?? Guid.NewGuid().ToString()) + "</Id>"
                + "<Sender><Role V=\"SENDER\" /><HCP><Inst><Name>Lab</Name><Id>111</Id><TypeId V=\"HER\" DN=\"HER-id\" /></Inst></HCP></Sender>"
                + "<Receiver><Role V=\"RECEIVER\" /><HCP><Inst><Name>Org</Name><Id>222</Id><TypeId V=\"HER\" DN=\"HER-id\" /></Inst></HCP></Receiver>"
                + "<Status V=\"1\" DN=\"OK\" /><OriginalMsgId><MsgType V=\"" + originalType + "\" /><IssueDate>2026-12-01T10:00:00</IssueDate><Id>" + originalId + "</Id></OriginalMsgId></AppRec>";
        }

        [Fact]
        public void AnApplicationReceiptIsRoutedByTheTypeOfTheMessageItAcknowledges()
        {
            string inbox = Folder("postbox"), aOut = Folder("a-out"), bOut = Folder("b-out");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "aptypeorg");
                var a = StoreIntegration(bl, org, Folder("a-in"), aOut);
                var b = StoreIntegration(bl, org, Folder("b-in"), bOut);
                StorePartner(bl, "aptypepartner", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                // Receipts for DIALOG_NOTAT messages go to b; all others go to a through the
                // default node.
                var node = new ULroutingNodeApprecOriginalMessageType { OriginalMessageTypes = new System.Collections.Generic.List<string> { "DIALOG_NOTAT" } };
                node.Endpoints.Add(new ULroutingEndpointIntegration(b));
                org.Routing = new ULroutingAppRecOriginalMessageType { DefaultNode = new ULroutingNodeDefault() };
                org.Routing.DefaultNode.Endpoints.Add(new ULroutingEndpointIntegration(a));
                org.Routing.RoutingNodes.Add(node);
                bl.storeOrg(org);
                postbox = StorePostbox(bl, "aptypebox", inbox);
            }
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("aptypepartner@partner.test", "aptypeorg@org.test", "AppRec", AppRec("DIALOG_NOTAT", Guid.NewGuid().ToString())));

            Run(postbox);

            Assert.Empty(Directory.GetFiles(aOut));
            Assert.Contains("<OriginalMsgId><MsgType V=\"DIALOG_NOTAT\" />", File.ReadAllText(Assert.Single(Directory.GetFiles(bOut, "*.xml"))));
        }

        /// <summary>The original is itself an application receipt, the message whose id the server records most simply.</summary>
        [Fact]
        public void AnApplicationReceiptIsReturnedToTheIntegrationThatSentTheOriginalMessage()
        {
            string epjIn = Folder("epj-in"), epjOut = Folder("epj-out"), inbox = Folder("postbox"), partnerOut = Folder("partner-out");
            string originalId = Guid.NewGuid().ToString();
            ULintegration integration;
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "rtsorg");
                var partner = Stored(bl, StorePartner(bl, "rtspartner", new ULPartnerAgreementPlain { OrgId = org.OrgId }));
                integration = StoreIntegration(bl, org, epjIn, epjOut, new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                // Return-to-sender routing, with a default node that fails.
                org.Routing = new ULroutingAppRecReturnToSender { DefaultNode = new ULroutingNodeDefault { Fail = true } };
                bl.storeOrg(org);
                bl.storeOutserver(new ULoutserver { Name = "rts-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
                postbox = StorePostbox(bl, "rtsbox", inbox);
            }
            // The integration sends an application receipt whose own Id is originalId, which the
            // server records.
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), AppRec("DIALOG_NOTAT", Guid.NewGuid().ToString(), originalId));
            Run(integration);
            // The outgoing receipt was sent to the partner folder.
            Assert.Single(Directory.GetFiles(partnerOut, "*.xml"));
            // The partner's receipt refers to originalId with the type APPREC.
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("rtspartner@partner.test", "rtsorg@org.test", "AppRec", AppRec("APPREC", originalId)));

            Run(postbox);

            // It is delivered to the integration that sent the original.
            Assert.Contains(originalId + "</Id></OriginalMsgId>", File.ReadAllText(Assert.Single(Directory.GetFiles(epjOut, "*.xml"))));
        }

        [Fact]
        public void AMessageFromAnIntegrationIsRoutedToThePartnerWithTheHerIdOfItsReceiver()
        {
            string epjIn = Folder("epj-in"), partnerOut = Folder("partner-out");
            ULintegration integration;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "implorg");
                // implother has no HER ident, so only the receiver's HER id chooses between the
                // two partners.
                StorePartner(bl, "implother", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                var partner = new ULpartner { Name = "implpartner", EmailAddress = "implpartner@partner.test" };
                // HER 222 matches the receiver in AppRec.
                partner.PartnerIdents.Add(new ULident { TypeId = "HER", Ident = "222" });
                partner.PartnerAgreements.Add(new ULPartnerAgreementPlain { OrgId = org.OrgId });
                bl.storePartner(partner);
                integration = new ULintegration { Name = "implorg-epj", OrgId = org.OrgId, InSetting = Hdd(epjIn), OutSetting = Hdd(Folder("epj-out")), ScheduleEntry = new ScheduleEntry { Interval = 60 } };
                // Payload-implicit routing takes the receiver from the message; the default node
                // fails.
                integration.Routing = new ULroutingPayloadImplicit { DefaultNode = new ULroutingNodeDefault { Fail = true } };
                integration.IntegrationId = bl.storeIntegration(integration);
                bl.storeOutserver(new ULoutserver { Name = "impl-hdd", IsDefaultOutserver = true, Adapter = Hdd(partnerOut) });
            }
            File.WriteAllText(Path.Combine(epjIn, "m1.xml"), AppRec("DIALOG_NOTAT", Guid.NewGuid().ToString()));

            Run(integration);

            Assert.Contains("implpartner@partner.test", File.ReadAllText(Assert.Single(Directory.GetFiles(partnerOut, "*.xml"))));
        }

        /// <summary>What the licensed multi-threaded mode runs: messages are taken one at a time under a database lock.</summary>
        [Fact]
        public void InMultiThreadedModeAPartnersMessageIsDeliveredToTheIntegrationFolder()
        {
            string inbox = Folder("postbox"), epjOut = Folder("epj-out");
            ULpostbox postbox;
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, "mtorg");
                StoreIntegration(bl, org, Folder("epj-in"), epjOut);
                StorePartner(bl, "mtpartner", new ULPartnerAgreementPlain { OrgId = org.OrgId });
                postbox = StorePostbox(bl, "mtbox", inbox);
            }
            File.WriteAllText(Path.Combine(inbox, "m1.eml"), Mime("mtpartner@partner.test", "mtorg@org.test", "Test", "<Melding>flertraad</Melding>"));

            // Test mode and multi-threaded mode are both on.
            Run(postbox, true, true);

            Assert.Contains("<Melding>flertraad</Melding>", File.ReadAllText(Assert.Single(Directory.GetFiles(epjOut, "*.xml"))));
        }
    }
}
