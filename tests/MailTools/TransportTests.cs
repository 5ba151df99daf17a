/*
 * Exercises the SMTP, POP3 and FTP stream clients against live servers on this machine, so those
 * servers must be running on ports 25, 110 and 2121 before the tests start. Mail is sent by SMTP,
 * or as raw text through the end-to-end tests' sender, then polled for over POP3 by subject. A
 * fresh GUID in every subject or file name keeps runs and tests from matching each other's data.
 * Each message found is deleted, which keeps the shared mailbox from filling up. The FTP tests
 * upload, rename, list, fetch and delete within one session, and check that the client can
 * reconnect after a server has hung up.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Xunit;

namespace Tests.MailTools
{
    /// <summary>
    /// SmtpStreamClient, Pop3StreamClient and FtpStreamClient against the mail and FTP servers that
    /// stubs/start-services.sh starts on this machine (Postfix, Dovecot, pyftpdlib).
    /// </summary>
    public class TransportTests
    {
        private const string Host = "localhost";
        private const string Mailbox = "link@galbemex.test";
        private static readonly ILog Log = new NullableLog(null);

        [Fact]
        public void MailSentBySmtpIsListedFetchedAndDeletedByPop3()
        {
            // The GUID makes the subject unique, so FetchAndDelete matches only the message this
            // test sent.
            string subject = "Dialog " + Guid.NewGuid();
            var attachments = new ObservableCollection<MimeAttachment>
            {
                new MimeAttachment("dialog@galbemex.test", enumContentType.XML, new MemoryStream(Encoding.UTF8.GetBytes("<Dialogmelding/>")))
            };
            using (var smtp = new SmtpStreamClient(Log))
            {
                smtp.Connect(Host, 25);
                smtp.SendMail(new MimeMessage(subject, new MimeRecipient("Lege", "lege@galbemex.test"), new MimeRecipient("Link", Mailbox), attachments));
            }

            // Delivery through the mail server happens after SMTP hands off the message, so the
            // test polls instead of fetching once.
            MimeMessage received = AwaitAndDelete(subject);
            Assert.Equal("<Dialogmelding/>", Encoding.UTF8.GetString(StreamHelper.ReadAll(received.GetAttachment("dialog@galbemex.test").GetAttachment())));
            // A second search for the same subject must come back empty, which shows that the
            // earlier delete took effect.
            Assert.Null(FetchAndDelete(subject));
        }

        [Fact]
        public void MailWithBodyLinesBeginningWithADotIsFetchedByPop3AsSent()
        {
            // The body has a line that starts with a dot, a line that is a lone dot and a line of
            // two dots. SMTP and POP3 escape such lines, and a lone dot ends the data, so getting
            // the body back unchanged shows that sending and fetching both handle the escaping.
            string subject = "Dialog " + Guid.NewGuid(), body = ".Notat\r\n<Dialogmelding/>\r\n.\r\n..";
            Tests.Server.EndToEndTests.Send(Mailbox, "Subject: " + subject + "\r\nMIME-Version: 1.0\r\nContent-Type: text/xml\r\nContent-Transfer-Encoding: 8bit\r\n\r\n" + body);

            MimeMessage received = AwaitAndDelete(subject);
            // TrimEnd drops any trailing line breaks left by the transfer, so the test compares
            // only the content that was sent.
            Assert.Equal(body, Encoding.UTF8.GetString(StreamHelper.ReadAll(received.Attachments[0].GetAttachment())).TrimEnd('\r', '\n'));
        }

        /// <summary>Waits up to 20 seconds for the message with the subject, then deletes it.</summary>
        private static MimeMessage AwaitAndDelete(string subject)
        {
            MimeMessage received = null;
            // There are at most 40 tries, 500 ms apart, which is the 20 seconds in the summary.
            // The sleep comes first, so the first look happens after half a second.
            for (int attempt = 0; attempt < 40 && received == null; attempt++)
            {
                Thread.Sleep(500);
                received = FetchAndDelete(subject);
            }
            Assert.NotNull(received);
            return received;
        }

        /// <summary>Finds the message with the subject in the mailbox and deletes it.</summary>
        private static MimeMessage FetchAndDelete(string subject)
        {
            // Each call opens a new session, so the listing includes mail delivered since the
            // previous try.
            using (var pop3 = new Pop3StreamClient(Log))
            {
                pop3.Connect(Host, 110);
                pop3.Login(Mailbox, "link");
                foreach (Pop3StreamClient.POP3Message listed in pop3.List())
                {
                    var stream = new MemoryStream();
                    // A message's subject is known only after it is downloaded and parsed, so
                    // every listed message is fetched in full until one matches.
                    pop3.GetMessage(listed.MessageId, stream);
                    var message = new MimeMessage(stream, Log);
                    if (message.Subject == subject)
                    {
                        pop3.Delete(listed.MessageId);
                        // The session that the deletion belongs to is closed before the message is
                        // returned.
                        pop3.Disconnect();
                        return message;
                    }
                }
                pop3.Disconnect();
                return null;
            }
        }

        [Fact]
        public void Pop3LoginWithWrongPasswordIsRefused()
        {
            using (var pop3 = new Pop3StreamClient(Log))
            {
                pop3.Connect(Host, 110);
                // A refused login must surface as Pop3StreamException rather than as a normal
                // return.
                Assert.Throws<Pop3StreamException>(() => pop3.Login(Mailbox, "wrong"));
            }
        }

        [Fact]
        public void FilePutOnFtpIsRenamedListedFetchedAndDeleted()
        {
            string name = "melding-" + Guid.NewGuid().ToString("N") + ".xml";
            using (var ftp = new FtpStreamClient(Log))
            {
                ftp.Connect(Host, 2121, false);
                ftp.Login("link", "link");
                // The upload goes to a ".part" name and is then renamed, so the final name appears
                // only once the content is complete. The two List checks confirm that the rename
                // replaced the name instead of copying it.
                ftp.Put(name + ".part", new MemoryStream(Encoding.UTF8.GetBytes("<Epikrise/>")));
                ftp.Rename(name + ".part", name);
                Assert.Contains(name, ftp.List());
                Assert.DoesNotContain(name + ".part", ftp.List());

                var fetched = new MemoryStream();
                ftp.Get(name, fetched);
                Assert.Equal("<Epikrise/>", Encoding.UTF8.GetString(fetched.ToArray()));

                ftp.Delete(name);
                Assert.DoesNotContain(name, ftp.List());
                // After the delete, fetching the same name has to fail with FtpStreamException.
                Assert.Throws<FtpStreamException>(() => ftp.Get(name, new MemoryStream()));
                ftp.Disconnect();
            }
        }

        [Fact]
        public void FtpConnectsAgainAfterTheServerDroppedTheConnection()
        {
            // A server that greets and then hangs up, as one does after its idle timeout.
            var dropping = new TcpListener(IPAddress.Loopback, 0);
            dropping.Start();
            // A task, not a callback: a failed accept stays in the task instead of ending the test process.
            dropping.AcceptTcpClientAsync().ContinueWith(t => { using (var c = t.Result) c.GetStream().Write(Encoding.ASCII.GetBytes("220 Ready\r\n"), 0, 11); });
            try
            {
                using (var ftp = new FtpStreamClient(Log))
                {
                    // The same client first connects to the server that drops it and then to the
                    // real FTP server. The test passes only if the second Connect and the login
                    // work on a client whose earlier connection was cut.
                    ftp.Connect(Host, ((IPEndPoint)dropping.LocalEndpoint).Port, false);
                    ftp.Connect(Host, 2121, false);
                    ftp.Login("link", "link");
                    // The PWD reply of "/" shows that the new session answers commands.
                    Assert.Equal("/", ftp.PWD());
                    ftp.Disconnect();
                }
            }
            finally
            {
                // The listener is stopped in finally so its port is released even when an
                // assertion fails.
                dropping.Stop();
            }
        }
    }
}
