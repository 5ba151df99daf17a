/*
 * Drives one message through the running server process and the local mail services. A lab's mail
 * lands in a POP3 postbox and reaches the relay integration, then passes by a shared folder to the
 * EPJ integration, which sends it as a signed ebXML mail to the partner's mailbox. The partner
 * shares the organisation's certificate, so mailing that mail back to the postbox makes it arrive
 * as the partner's message in the EPJ output folder, and an ebXML acknowledgement comes back by
 * mail. Helpers empty mailboxes over POP3 and send raw SMTP, and the test builds its own database
 * and program folder and removes both at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Tests.Server.Processing;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// A message through the running server (started as ServerStartTests starts it) and the local
    /// Postfix and Dovecot (stubs/start-services.sh), on mailboxes of this checkout other than the
    /// one the POP3 processing test uses.
    /// </summary>
    [Collection("LinkServer")]
    public class EndToEndTests
    {
        /// <summary>
        /// The checkout's path hash keys both the database name and the mailbox names, so two
        /// checkouts running at once on one machine usually get different ones.
        /// </summary>
        private static readonly int Checkout = AppDomain.CurrentDomain.BaseDirectory.GetHashCode();
        /// <summary>
        /// Masking keeps the low 16 bits, so even a negative hash gives a suffix from 0 to 65535.
        /// </summary>
        private static readonly string Database = "EndToEnd_Test" + (Checkout & 0xffff);
        private static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=" + Database;
        /// <summary>
        /// ISO-8859-1 maps each byte to one char and back, so mail bytes, 8bit bodies included,
        /// survive the trip through strings unchanged.
        /// </summary>
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private static string Mailbox(int n)
        {
            // Masking with 63 keeps six bits, giving server0 to server63, and mailboxes 1 and 2
            // are 16 apart modulo 64: a hash whose low six bits are 5 gives server21 and server37.
            return "server" + ((Checkout + 16 * n) & 63) + "@galbemex.test";
        }

        /// <summary>Takes (reads and deletes) every mail in the mailbox.</summary>
        private static List<string> Take(string mailbox)
        {
            var mails = new List<string>();
            using (var pop3 = new Pop3StreamClient(Log.Instance))
            {
                pop3.Connect("127.0.0.1", 110);
                pop3.Login(mailbox, "link");
                foreach (var message in pop3.List())
                {
                    var stream = new MemoryStream();
                    pop3.GetMessage(message.MessageId, stream);
                    // Decoding as Latin1 keeps the raw bytes, so the string can later be parsed as
                    // MIME or re-sent verbatim by Send.
                    mails.Add(Latin1.GetString(stream.ToArray()));
                    pop3.Delete(message.MessageId);
                }
                pop3.Disconnect();
            }
            return mails;
        }

        /// <summary>Sends the mail as it is to the mailbox, by plain SMTP.</summary>
        internal static void Send(string mailbox, string mail)
        {
            using (var client = new TcpClient("127.0.0.1", 25))
            {
                var reader = new StreamReader(client.GetStream(), Latin1);
                var writer = new StreamWriter(client.GetStream(), Latin1) { NewLine = "\r\n", AutoFlush = true };
                reader.ReadLine();
                // The commands go in order, one per line, and in the mail each '.' that follows a
                // newline is doubled before the body is closed by a line holding only '.', as SMTP
                // DATA requires.
                foreach (var command in new[] { "HELO localhost", "MAIL FROM:<" + mailbox + ">", "RCPT TO:<" + mailbox + ">", "DATA", mail.Replace("\n.", "\n..") + "\r\n.", "QUIT" })
                {
                    writer.WriteLine(command);
                    // Each command, the DATA block included, must get a reply not starting with 4
                    // or 5, the SMTP failure classes; the greeting read before the loop is not
                    // checked.
                    Assert.DoesNotMatch("^[45]", reader.ReadLine());
                }
            }
        }

        /// <summary>Waits for the first mail in the mailbox and returns its first part (the SOAP envelope).</summary>
        private static string Soap(string mailbox, string folder, out string mail)
        {
            var mails = new List<string>();
            // Mails taken at each poll accumulate in mails, so a mail found early is not lost; if
            // the wait with limit 120 fails, the message shown is the server's console log.
            Assert.True(ServerStartTests.WaitFor(() => { mails.AddRange(Take(mailbox)); return mails.Count > 0; }, 120), ServerStartTests.ConsoleLog(folder));
            mail = mails[0];
            var mime = new MimeMessage(new MemoryStream(Latin1.GetBytes(mail)), Log.Instance);
            // Only the first MIME attachment is read and returned, while the whole raw mail goes
            // back through mail so the caller can re-send it.
            return new StreamReader(mime.Attachments[0].GetAttachment()).ReadToEnd();
        }

        private static ULadapter Hdd(string directory, string messageType = null)
        {
            // CreateDirectory also returns a directory that already exists, so the adapter always
            // gets a full path; a non-null messageType turns on the type override.
            return new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = Directory.CreateDirectory(directory).FullName, IsOverrideMessageType = messageType != null, OverrideMessageType = messageType } };
        }

        /// <summary>
        /// A lab's plain message by mail to the POP3 postbox goes to the relay organisation's
        /// integration, whose output folder is the input of the EPJ integration that sends it on to
        /// the ebXML partner. That partner has the organisation's own certificate, so what it is sent
        /// comes back by mail through the postbox as its message to the organisation.
        /// </summary>
        [Fact]
        public void AMailToAPop3PostboxGoesEbXmlSignedByMailToThePartnerAndItsReturnReachesTheIntegrationAndIsAcknowledgedByMail()
        {
            string lab = "e2elab@lab.test", postbox = Mailbox(1), partnerBox = Mailbox(2);
            // The program runs from a copy of its own configured for this database, and the relay
            // and EPJ folders live inside it, so the final cleanup removes them too.
            var folder = ServerStartTests.CopyProgram(ServerStartTests.Config(Database));
            string relayOut = Path.Combine(folder, "relay-out"), epjOut = Path.Combine(folder, "epj-out");
            var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
            dm.DropDatabase();
            // Dropping and then rebuilding gives each run an empty database, whatever a failed
            // earlier run left behind.
            dm.UpdateAll(true);
            // Emptying both mailboxes first keeps mails from earlier runs from being taken as this
            // run's.
            foreach (var mailbox in new[] { postbox, partnerBox })
                Take(mailbox);
            using (var bl = new BusinessLayer(ConnectionString))
            {
                var relay = new ULorg { Name = "e2erelay", EmailAddress = postbox };
                relay.OrgId = bl.storeOrg(relay);
                var labPartner = new ULpartner { Name = "e2elab", EmailAddress = lab };
                labPartner.PartnerAgreements.Add(new ULPartnerAgreementPlain { OrgId = relay.OrgId });
                bl.storePartner(labPartner);
                bl.storeIntegration(new ULintegration { Name = "e2e-relay", OrgId = relay.OrgId, InSetting = Hdd(Path.Combine(folder, "relay-in")), OutSetting = Hdd(relayOut), ScheduleEntry = new ScheduleEntry { Interval = 2 }, Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() } });

                // One generated certificate and key serve as the organisation's keys, its root CA
                // and the partner's certificate, so the organisation can read and verify what is
                // sent to the partner.
                var keys = ProcessingTests.CertificateAndKey("CN=e2eorg");
                var org = new ULorg { Name = "e2eorg", EmailAddress = postbox, Certificate = keys[0], PrivateKey = keys[1] };
                org.OrgIdents.Add(new ULident { TypeId = "HER", Ident = "1001" });
                org.OrgId = bl.storeOrg(org);
                bl.storeCA(new ULRootCertificate { Cn = "e2eorg", Cert = keys[0] });
                var agreement = new ULPartnerAgreementEbxml { OrgId = org.OrgId, CpaId = "cpa-e2e" };
                agreement.Cppa = new ULCppa { Process = enumEbxmlProcess.Kith, CppTemplate = new ULPartnerAgreementEbxmlTemplate { CppTemplateId = 1, IsDefinedTemplate = true } };
                var partner = new ULpartner { Name = "e2epartner", EmailAddress = partnerBox, Certificate = keys[0] };
                partner.PartnerIdents.Add(new ULident { TypeId = "HER", Ident = "2002" });
                partner.PartnerAgreements.Add(agreement);
                partner.PartnerId = bl.storePartner(partner);
                // The partner is reloaded so that the agreement given to the routing endpoint is
                // the stored one, not the in-memory object.
                partner = bl.getPartners().Single(a => a.PartnerId == partner.PartnerId);
                // The EPJ input folder is the relay's output folder, and files read there get the
                // DIALOGMELDING type, checked below as the S-DIALOGMELDING service.
                var epj = new ULintegration { Name = "e2e-epj", OrgId = org.OrgId, InSetting = Hdd(relayOut, "DIALOGMELDING"), OutSetting = Hdd(epjOut), ScheduleEntry = new ScheduleEntry { Interval = 2 } };
                epj.Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() };
                epj.Routing.DefaultNode.Endpoints.Add(new ULroutingEndpointPartnerAgreement(partner, partner.PartnerAgreements[0]));
                bl.storeIntegration(epj);

                bl.storePostbox(new ULpostbox { Name = "e2ebox", Adapter = new ULadapter { ProtocolType = enumProtocolType.POP3, AdapterPop3 = new ULadapterPop3 { Server = "127.0.0.1", Port = 110, Username = postbox, Password = "link" } }, ScheduleEntry = new ScheduleEntry { Interval = 2 } });
                bl.storeOutserver(new ULoutserver { Name = "e2e-smtp", IsDefaultOutserver = true, Adapter = new ULadapter { ProtocolType = enumProtocolType.SMTP, AdapterSmtp = new ULadapterSmtp { Server = "127.0.0.1", Port = 25 } } });
            }
            // The server's process id is kept for the finally block, which kills the process only
            // when the id is not 0.
            var pid = ServerStartTests.StartService(folder);
            try
            {
                Send(postbox, "From: " + lab + "\r\nTo: " + postbox + "\r\nSubject: Test\r\nMIME-Version: 1.0\r\n"
                    + "Content-Type: text/xml; charset=utf-8\r\nContent-Transfer-Encoding: 8bit\r\n\r\n<Melding>ende til ende</Melding>\r\n");

                string sent;
                var soap = Soap(partnerBox, folder, out sent);
                Assert.Contains("<eb:Service>S-DIALOGMELDING</eb:Service>", soap);
                Assert.Contains("<SignatureValue>", soap);
                // The lab's text must not be readable anywhere in the raw mail sent to the
                // partner.
                Assert.DoesNotContain("ende til ende", sent);

                // Re-sending the partner's mail unchanged to the postbox makes it arrive as the
                // partner's message to the organisation.
                Send(postbox, sent);
                Assert.True(ServerStartTests.WaitFor(() => Directory.GetFiles(epjOut, "*.xml").Length > 0, 120), ServerStartTests.ConsoleLog(folder));
                Assert.Contains("<Melding>ende til ende</Melding>", File.ReadAllText(Directory.GetFiles(epjOut, "*.xml").Single()));
                // Taking in that message makes the organisation send an ebXML acknowledgement,
                // which arrives as a new mail in the partner's mailbox.
                Assert.Contains("<eb:Acknowledgment", Soap(partnerBox, folder, out sent));
            }
            finally
            {
                // kill -9 stops the server at once, and the folder and database are removed
                // afterwards whether or not the test passed.
                if (pid != 0)
                    System.Diagnostics.Process.Start("kill", "-9 " + pid).WaitForExit();
                Directory.Delete(folder, true);
                dm.DropDatabase();
            }
        }
    }
}
