using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Tests.Adapters;
using Xunit;

namespace Tests.Server.ComHandlers
{
    /// <summary>
    /// EDI-Stor over FTP (pyftpdlib on 127.0.0.1:2121, root /var/tmp/link-ftp): the postbox's input
    /// handler, run by its InputAdapterSched, and the output handler.
    /// </summary>
    [Collection("ComHandlerDatabase")]
    public class EdiStorTests
    {
        private const string FtpRoot = "/var/tmp/link-ftp";
        private static readonly string Cs = ComHandlerDatabase.ConnectionString;

        private static ULadapter Adapter()
        {
            return new ULadapter { ProtocolType = enumProtocolType.EDIStor, AdapterFtp = new ULadapterFtp { Server = "127.0.0.1", Port = 2121, Username = "link", Password = "link", Security = Starksoft.Net.Ftp.FtpSecurityProtocol.None } };
        }

        private static string Md5(string text)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        internal static int LastMessageId()
        {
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
            foreach (var left in Directory.GetFiles(incoming))
                File.Delete(left);
            string good = Guid.NewGuid() + ".WEX", bad = Guid.NewGuid() + ".WEX";
            File.WriteAllText(Path.Combine(incoming, good), "<edi>good</edi>");
            File.WriteAllText(Path.Combine(incoming, good + ".hash"), Md5("<edi>good</edi>").ToLower() + "\n");
            File.WriteAllText(Path.Combine(incoming, bad), "<edi>bad</edi>");
            File.WriteAllText(Path.Combine(incoming, bad + ".hash"), Md5("<edi>other</edi>"));

            int before = MessageCount();
            var postbox = new InputEndpoint { InputEndpointId = 7, InputEndpointName = "edistor", InputEndpointType = enumInputEndpointType.Postbox, Adapter = Adapter() };
            new InputAdapterSched(postbox, Cs, ComHandler.GetInputHandler(postbox, null)).Run();

            Assert.False(File.Exists(Path.Combine(incoming, good)));
            Assert.False(File.Exists(Path.Combine(incoming, good + ".hash")));
            Assert.True(File.Exists(Path.Combine(incoming, bad)));
            File.Delete(Path.Combine(incoming, bad));
            File.Delete(Path.Combine(incoming, bad + ".hash"));

            Assert.Equal(before + 1, MessageCount());
            using (var backend = new BusinessLayer(Cs))
            {
                var stored = backend.getMessageLeafById(LastMessageId()).LatestMessagePartsCollection.Message;
                Assert.Equal("<edi>good</edi>", new StreamReader(stored).ReadToEnd());
            }
        }
    }
}
