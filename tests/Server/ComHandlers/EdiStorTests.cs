/*
 * Runs the EDI-Stor FTP handlers against a local pyftpdlib process whose root is a folder on disk,
 * so the test can set up and check the handler's files directly. The input test puts data files
 * and their .hash companions in incoming, runs the postbox's InputAdapterSched once, and checks
 * which files are gone and that exactly one message was added. The output test inserts a message
 * with destination partner and ebXML envelope satellites, sends it through the output handler, and
 * reads the uploaded file back from outgoing. Each test starts the FTP server only around the
 * handler call and stops it in finally. The internal count and max helpers read the shared
 * ComHandlerDatabase, and NoarkTests uses them too.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Tests.Adapters;
using Xunit;

namespace Tests.Server.ComHandlers
{
    /// <summary>
    /// EDI-Stor over FTP: the postbox's input handler, run by its InputAdapterSched, and the output
    /// handler. The handler works in the fixed folders incoming and outgoing, so each checkout runs
    /// pyftpdlib (as stubs/start-services.sh does) on a port and folder of its own.
    /// </summary>
    [Collection("ComHandlerDatabase")]
    public class EdiStorTests
    {
        /// <summary>
        /// The port from ComHandlerDatabase.Port(4) also names the root folder, so a run on another
        /// port works in other folders.
        /// </summary>
        private static readonly int FtpPort = ComHandlerDatabase.Port(4);
        private static readonly string FtpRoot = "/tmp/link-ftp-" + FtpPort;
        private static readonly string Cs = ComHandlerDatabase.ConnectionString;

        private static ULadapter Adapter()
        {
            // Points at the local server with the same link/link login that FtpServer passes to
            // pyftpdlib, over plain FTP because the server is started without TLS.
            return new ULadapter { ProtocolType = enumProtocolType.EDIStor, AdapterFtp = new ULadapterFtp { Server = "127.0.0.1", Port = FtpPort, Username = "link", Password = "link", Security = Starksoft.Net.Ftp.FtpSecurityProtocol.None } };
        }

        /// <summary>pyftpdlib serving FtpRoot until disposed.</summary>
        private static Process FtpServer()
        {
            // The root folder must exist before pyftpdlib serves it. The -w flag gives the login
            // write access, which the handler needs to delete and upload files.
            Directory.CreateDirectory(FtpRoot);
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + FtpPort + " -w -d " + FtpRoot + " -u link -P link") { UseShellExecute = false, RedirectStandardError = true });
            // Standard error is redirected and drained by an empty handler, so the server's log
            // output cannot fill the pipe and block the process.
            server.ErrorDataReceived += (sender, e) => { };
            server.BeginErrorReadLine();
            // Tries a TCP connect up to 50 times, 100 ms apart, so it waits about 5 seconds at
            // most. The probe connection is closed at once.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new System.Net.Sockets.TcpClient("127.0.0.1", FtpPort))
                        return server;
                }
                catch (System.Net.Sockets.SocketException)
                {
                    System.Threading.Thread.Sleep(100);
                }
            }
            // If the port never opens, the process is still returned, and the handler call that
            // follows meets no server.
            return server;
        }

        private static string Md5(string text)
        {
            // BitConverter gives upper-case hex pairs joined by dashes, and the dashes are
            // removed. For example, bytes 0x9E,0x10 give "9E-10", which becomes "9E10".
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        private static void Stop(Process server)
        {
            // Kill is called only while the process runs, because Kill on an exited process
            // throws. WaitForExit makes sure the process has ended before the test goes on.
            if (!server.HasExited)
                server.Kill();
            server.WaitForExit();
        }

        internal static int LastMessageId()
        {
            // The highest message_id is read as the message added last. NoarkTests uses this too.
            return Convert.ToInt32(AdapterData.Rows(Cs, "SELECT max(message_id) FROM message")[0][0]);
        }

        internal static int MessageCount()
        {
            return Convert.ToInt32(AdapterData.Rows(Cs, "SELECT count(*) FROM message")[0][0]);
        }

        [Fact]
        public void FilesWhoseHashMatchesAreStoredAsMessagesAndDeletedOthersStay()
        {
            string incoming = Path.Combine(FtpRoot, "incoming");
            Directory.CreateDirectory(incoming);
            // Files left here by an earlier run would also be picked up and change the message
            // count asserted below.
            foreach (var left in Directory.GetFiles(incoming))
                File.Delete(left);
            string good = Guid.NewGuid() + ".WEX", bad = Guid.NewGuid() + ".WEX";
            File.WriteAllText(Path.Combine(incoming, good), "<edi>good</edi>");
            // This hash is the lower-case hex of the file's own content plus a newline. The file
            // counting as a match shows that case and a trailing newline in the .hash file do not
            // stop it.
            File.WriteAllText(Path.Combine(incoming, good + ".hash"), Md5("<edi>good</edi>").ToLower() + "\n");
            File.WriteAllText(Path.Combine(incoming, bad), "<edi>bad</edi>");
            // This hash is of other content, so the file must stay on the server with its .hash.
            File.WriteAllText(Path.Combine(incoming, bad + ".hash"), Md5("<edi>other</edi>"));

            // The count is taken before the run, so the test can assert exactly one new message
            // whatever other tests left in the database.
            int before = MessageCount();
            var postbox = new InputEndpoint { InputEndpointId = 7, InputEndpointName = "edistor", InputEndpointType = enumInputEndpointType.Postbox, Adapter = Adapter() };
            var ftp = FtpServer();
            try
            {
                // A single Run performs the poll. The server is stopped in finally even if Run
                // throws.
                new InputAdapterSched(postbox, Cs, ComHandler.GetInputHandler(postbox, null)).Run();
            }
            finally
            {
                Stop(ftp);
            }

            // A matched file and its .hash are both removed. The mismatched file stays, and the
            // test deletes it itself so later runs start clean.
            Assert.False(File.Exists(Path.Combine(incoming, good)));
            Assert.False(File.Exists(Path.Combine(incoming, good + ".hash")));
            Assert.True(File.Exists(Path.Combine(incoming, bad)));
            File.Delete(Path.Combine(incoming, bad));
            File.Delete(Path.Combine(incoming, bad + ".hash"));

            Assert.Equal(before + 1, MessageCount());
            using (var backend = new BusinessLayer(Cs))
            {
                // The latest part of the newest message holds the stored bytes, which must equal
                // the good file's content.
                var stored = backend.getMessageLeafById(LastMessageId()).LatestMessagePartsCollection.Message;
                Assert.Equal("<edi>good</edi>", new StreamReader(stored).ReadToEnd());
            }
        }
    
        [Fact]
        public void AnOutgoingMessageIsPutInOutgoingUnderThePartnersAddressAndItsEbXmlMessageId()
        {
            string outgoing = Path.Combine(FtpRoot, "outgoing");
            Directory.CreateDirectory(outgoing);
            // A fresh ebXML message id makes the expected file name unique to this run.
            string ebXmlMessageId = Guid.NewGuid().ToString();

            // The outgoing message as the pipeline leaves it: its receiving partner and ebXML envelope.
            int messageId;
            var integration = new InputEndpoint { InputEndpointId = 8, InputEndpointName = "epj", InputEndpointType = enumInputEndpointType.Integration, Adapter = new ULadapter() };
            using (var inserter = new MessageInserter(Cs))
            using (var tx = inserter.Begin(integration))
            {
                // The stored body is left empty, because SendMessage is given its own content
                // stream below.
                inserter.GetNewMessageStream(out messageId).Dispose();
                inserter.InsertSatellite(messageId, new ULMessageInfoPartner(enumMessageInfoSatelliteType.DestinationPartner) { Partner = new ULpartnerBase { PartnerId = 1, Name = "Skatt", EmailAddress = "edi@skatt.test" }, PartnerAgreement = new ULPartnerAgreementPlainSatellite() });
                inserter.InsertSatellite(messageId, new ULMessageInfoEnvelopeEbxml(enumMessageInfoSatelliteType.DestinationEnvelopeEbXml) { EnvelopeEbxml = new ULenvelopeDataEbXmlOutgoing { EbXmlMessageId = ebXmlMessageId } });
                tx.Complete();
            }

            List<ApplicationReceipt> receipts;
            var ftp = FtpServer();
            try
            {
                using (var backend = new BusinessLayer(Cs))
                {
                    var message = new MessageLeafWrapper(backend.getMessageLeafById(messageId));
                    var adapter = new ULAdapterSatellite { ProtocolType = enumProtocolType.EDIStor, AdapterFtp = Adapter().AdapterFtp };
                    // What is uploaded is the stream passed here, not the stored body. That is why
                    // the file must read <edi>out</edi>.
                    ComHandler.GetOutputHandler(adapter, null).SendMessage(new MemoryStream(Encoding.UTF8.GetBytes("<edi>out</edi>")), message, out receipts, Log.Instance, false);
                }
            }
            finally
            {
                Stop(ftp);
            }

            // The EDI-Stor output hands back no application receipts.
            Assert.Null(receipts);
            // The file name is the destination partner's email address, a semicolon, the ebXML
            // message id and .WEX.
            string put = Path.Combine(outgoing, "edi@skatt.test;" + ebXmlMessageId + ".WEX");
            Assert.Equal("<edi>out</edi>", File.ReadAllText(put));
            // No file named with "partial" appended may remain next to the final one.
            Assert.False(File.Exists(put + "partial"));
            File.Delete(put);
        }
    }
}
