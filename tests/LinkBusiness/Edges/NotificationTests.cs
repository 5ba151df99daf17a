/*
 * Runs the server's mail and SMS notification schedules against the shared edge-test database and
 * checks what reaches the mailbox or the test SMS gateway. Each test stores its rules and data
 * through a BusinessLayer from Backend, builds a schedule by name with Schedule and runs it twice
 * through Run. Mail is read back over POP3 by FetchAndDelete, which keeps only messages carrying
 * the test's token and deletes them, so later runs and other tests on the same mailbox do not see
 * them again. The second run in each test must send nothing new.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.Threading;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Xunit;

namespace Tests.LinkBusiness.Edges
{
    /// <summary>
    /// The server's notification schedules (MailNotificationSchedule, SmsNotificationSchedule), run as
    /// its scheduler runs them, with the notification rules of the edge tests' database: mail through
    /// the Postfix of stubs/start-services.sh, read back from its Dovecot mailbox, and SMS through the
    /// SMSLink gateway stand-in.
    /// </summary>
    public class NotificationTests
    {
        /// <summary>
        /// The notification rules' recipient and the POP3 login both use this address, so the
        /// notifiers' mail lands where FetchAndDelete reads.
        /// </summary>
        private const string Mailbox = "link@galbemex.test";
        private static readonly ILog Log = new NullableLog(null);

        private static BusinessLayer Backend()
        {
            // EdgesDatabase.Direct calls Create first, so the database is dropped and rebuilt on
            // the first call in the process and reused after that.
            return new BusinessLayer(EdgesDatabase.Direct().ULDBConnection.CreateConnectionString());
        }

        /// <summary>The schedule of that name as AppdomainService makes it.</summary>
        private static SchedulableBase Schedule(string name)
        {
            // The type is looked up by name in the assembly that defines SchedulableBase; a
            // misspelled name yields null, and Activator.CreateInstance then throws
            // ArgumentNullException. Schedule does not build the database itself, so each test
            // calls Backend before it.
            Type type = typeof(SchedulableBase).Assembly.GetType("Galbemex.Samhandling.Link.LinkServer.ServerCore." + name);
            return (SchedulableBase)Activator.CreateInstance(type, 0, EdgesDatabase.ConnectionString, DateTime.MinValue);
        }

        /// <summary>A stored organisation whose certificate runs out within the 30 days the notifiers look ahead.</summary>
        private static int StoreOrgWithExpiringCertificate(BusinessLayer backend, string name)
        {
            var certificate = Tests.MailTools.TestCertificates.Create("CN=" + name);
            return backend.storeOrg(new ULorg { Name = name, EmailAddress = "post@fjordby.example", Certificate = CertificateHelper.CreatePEM(certificate) });
        }

        private static void Run(SchedulableBase schedule)
        {
            schedule.Run();
            // A schedule that stopped partway fails the test here rather than showing up later as
            // missing mail.
            Assert.False(schedule.RunDidNotFinish);
        }

        /// <summary>The subjects of the mails in the mailbox whose text holds the token, which are deleted.</summary>
        private static List<string> FetchAndDelete(string token)
        {
            var found = new List<string>();
            using (var pop3 = new Pop3StreamClient(Log))
            {
                pop3.Connect("localhost", 110);
                pop3.Login(Mailbox, "link");
                foreach (Pop3StreamClient.POP3Message listed in pop3.List())
                {
                    var stream = new MemoryStream();
                    try
                    {
                        pop3.GetMessage(listed.MessageId, stream);
                    }
                    catch (Pop3StreamException)
                    {
                        // Taken by a test of another checkout that shares the mailbox.
                        continue;
                    }
                    stream.Position = 0;
                    var message = new MimeMessage(stream, Log);
                    // The token is matched against the subject followed by every attachment
                    // decoded as UTF-8, so a token inside a report counts as well as one in the
                    // subject.
                    string text = message.Subject + string.Concat(message.Attachments.Select(a => Encoding.UTF8.GetString(StreamHelper.ReadAll(a.GetAttachment()))));
                    if (text.Contains(token))
                    {
                        found.Add(message.Subject);
                        // Only matching messages are deleted; other tests' mail stays in the
                        // shared mailbox.
                        pop3.Delete(listed.MessageId);
                    }
                }
                pop3.Disconnect();
            }
            return found;
        }

        [Fact]
        public void AFailedMessageAndAnExpiringCertificateAreEachMailedOnce()
        {
            // The token goes into the outserver, rule, organisation and sender names and into the
            // marker mail, so FetchAndDelete picks out this test's mail.
            string token = Guid.NewGuid().ToString("N");
            using (var backend = Backend())
            {
                var outserver = new ULoutserver { Name = "Varsel " + token, Adapter = new ULadapter { ProtocolType = enumProtocolType.Smtp } };
                outserver.Adapter.AdapterSmtp.Server = "localhost";
                outserver.Adapter.AdapterSmtp.Port = 25;
                int outserverId = backend.storeOutserver(outserver);

                // With every flag set, the rule covers failed messages of any integration and
                // type, incoming or outgoing.
                var failedMessages = new FailedMessagesSettings { AllIntegrations = true, AllMessageTypes = true, IncomingMessages = true, OutgoingMessages = true };
                var certificates = new OrganizationCertificateSettings();
                certificates.Organizations.Add(StoreOrgWithExpiringCertificate(backend, "Sertifikat " + token));
                foreach (NotificationSettingsBase settings in new NotificationSettingsBase[] { failedMessages, certificates })
                {
                    settings.Name = token;
                    settings.Recipients.EmailOutserver = outserverId;
                    settings.Recipients.RecipientsEmails.Add(Mailbox);
                    backend.addNotificationRule(settings.GetRule());
                }

                var endpoint = new InputEndpoint { InputEndpointId = 1, InputEndpointName = "in", InputEndpointType = enumInputEndpointType.Postbox, Adapter = new ULadapter { ProtocolType = enumProtocolType.Hdd } };
                int messageId;
                using (var inserter = new MessageInserter(EdgesDatabase.ConnectionString))
                using (var tx = inserter.Begin(endpoint))
                {
                    using (var stream = inserter.GetNewMessageStream(out messageId))
                        stream.Write(Encoding.UTF8.GetBytes("<melding/>"), 0, 10);
                    tx.Complete();
                }
                backend.setMessageSenderName(messageId, "Avsender " + token);
                // The message is marked as failed after its transaction is complete, giving the
                // schedule a failed message to report alongside the certificate.
                backend.setMessageErrorState(messageId, true);
            }

            Run(Schedule("MailNotificationSchedule"));
            var mailed = new List<string>();
            // Up to 40 polls of 500 ms give the mail about 20 seconds to arrive; the loop stops as
            // soon as two messages are found.
            for (int attempt = 0; attempt < 40 && mailed.Count < 2; attempt++)
            {
                Thread.Sleep(500);
                mailed.AddRange(FetchAndDelete(token));
            }
            // Sorting the subjects makes the check independent of arrival order, and exact
            // equality also fails if a third matching mail came in the same fetch.
            Assert.Equal(new[] { "Galbemex Samhandling LINK meldingsrapport", "Galbemex Samhandling LINK rapport over sertifikater for organisasjoner" }, mailed.OrderBy(subject => subject));

            // A second run finds both already notified. A mail of our own, sent after it, arrives
            // after anything that run could have sent.
            Run(Schedule("MailNotificationSchedule"));
            // The marker has the token in its subject, so FetchAndDelete collects it together with
            // any repeated notification.
            string marker = "Marker " + token;
            using (var smtp = new SmtpClient("localhost", 25))
                smtp.Send(new MailMessage("no-reply@galbemex.test", Mailbox, marker, marker));
            mailed.Clear();
            for (int attempt = 0; attempt < 40 && !mailed.Contains(marker); attempt++)
            {
                Thread.Sleep(500);
                mailed.AddRange(FetchAndDelete(token));
            }
            // Only the marker may come back: a repeated report from the second run would appear
            // beside it.
            Assert.Equal(new[] { marker }, mailed);
        }

        [Fact]
        public void AnExpiringCertificateIsTextedOnceThroughTheSmsLinkGateway()
        {
            using (var gateway = Tests.SMS.SMSLinkTests.StartGateway())
            {
                using (var backend = Backend())
                {
                    int orgId = StoreOrgWithExpiringCertificate(backend, "Legesenter " + Guid.NewGuid().ToString("N"));
                    var sms = new ULintegration { Name = "SMS", OrgId = orgId, Routing = new ULroutingPayloadImplicit() };
                    sms.SMSProviderSettings = Tests.SMS.SMSLinkTests.Settings(gateway);
                    var settings = new OrganizationCertificateSettings { Name = "SMS" };
                    settings.Organizations.Add(orgId);
                    // storeIntegration returns the id of the integration whose SMS settings point
                    // at the gateway, and that id serves as the rule's SMS outserver.
                    settings.Recipients.SmsOutserver = backend.storeIntegration(sms);
                    settings.Recipients.RecipientsSmses.Add("4790000001");
                    backend.addNotificationRule(settings.GetRule());
                }

                Run(Schedule("SmsNotificationSchedule"));
                // Single fails unless the first run sent exactly one SMS.
                var sent = gateway.Sent.Single();
                Assert.Equal("4790000001", sent.Receiver);
                Assert.Contains("sertifikat utløper snart", sent.Text);

                Run(Schedule("SmsNotificationSchedule"));
                // The second run must find the certificate already notified and leave the count at
                // one.
                Assert.Single(gateway.Sent);
            }
        }
    }
}
