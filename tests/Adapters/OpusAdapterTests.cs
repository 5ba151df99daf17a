/*
 * The database tests work like the BupData ones: a new database per test instance, messages parsed
 * from embedded XML, SaveMessage, then the NoNAVResponseMessage and lnkBetalingEDI rows read back.
 * The web service tests host OpusMessageReceiverService on a port FreeAddress found unused, point
 * OpusApplicationAdapterWs at it, and check what the service recorded. With nothing listening, the
 * adapter must throw instead of returning a receipt.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using OpusMessageReceiver;
using Xunit;

namespace Tests.Adapters
{
    /// <summary>
    /// OpusApplicationAdapter on an Opus database of its own on the SQL Server stand-in
    /// (Data/opus.sql), and OpusApplicationAdapterWs on the Opus web service stand-in.
    /// </summary>
    public class OpusAdapterTests : IDisposable
    {
        private readonly string _db = AdapterData.CreateDatabase("adapters_opus", "opus.sql");

        public void Dispose()
        {
            AdapterData.DropDatabase(_db);
        }

        [Fact]
        public void SaveMessageStoresTheMessageAndReturnsAPositiveReceipt()
        {
            MemoryStream stream;
            var message = AdapterData.Parse(AdapterData.Text("dialogmelding.xml"), out stream);

            var appRec = new OpusApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", message, stream, null, false);

            string error;
            Assert.Equal(AppRecCommon.Status.Ok, appRec.GetStatus(out error));
            var row = AdapterData.Rows(_db, "SELECT BirthDate, PersonalNo, ExternalMessageTypeId, MessageGUID, RefToParentGUID, RefToConversationGUID, SenderTopOrg, ReceiverTopOrg, ApprecStatus, xmlMessage FROM NoNAVResponseMessage").Single();
            // An ordinary message is stored with no ApprecStatus. The first nine columns are
            // compared as values, and xmlMessage must hold the parsed bytes.
            Assert.Equal(new object[] { new DateTime(1975, 3, 15), "10081", "DIALOG_NOTAT", "6f1c2d3e-0000-4000-8000-000000000001", "6f1c2d3e-0000-4000-8000-000000000000", "6f1c2d3e-0000-4000-8000-0000000000cc", "Byen legekontor", "BUP Byen", DBNull.Value }, row.Take(9).ToArray());
            Assert.Equal(stream.ToArray(), (byte[])row[9]);
        }

        [Fact]
        public void IncomingReceiptIsStoredAndSetsTheEdiStatusOfThePayment()
        {
            MemoryStream stream;
            var appRec = AdapterData.Parse(AdapterData.Text("apprec.xml"), out stream);

            Assert.Null(new OpusApplicationAdapter(_db, AdapterData.Provider).SaveMessage("conversation-1", appRec, stream, null, false));

            // The receipt is stored as a message row with ApprecStatus "2". The payment link row
            // that the script holds gets EDIStatus "A".
            Assert.Equal("2", AdapterData.Rows(_db, "SELECT ApprecStatus FROM NoNAVResponseMessage").Single()[0]);
            Assert.Equal("A", AdapterData.Rows(_db, "SELECT EDIStatus FROM lnkBetalingEDI").Single()[0]);
        }

        /// <summary>
        /// Port 0 lets the operating system pick an unused loopback port. The listener is stopped
        /// at once, so that port is free for the service or, in the down test, has nobody on it.
        /// </summary>
        private static Uri FreeAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return new Uri("http://localhost:" + port + "/Opus/");
        }

        [Fact]
        public void WebServiceAdapterTestsTheConnectionAndTransfersTheMessage()
        {
            Uri address = FreeAddress();
            var service = new OpusMessageReceiverService();
            MemoryStream stream;
            var message = AdapterData.Parse(AdapterData.Text("dialogmelding.xml"), out stream);
            // Disposing the host closes the service at the end of this block. Received is read
            // after that, so the service keeps what it got after closing.
            using (service.Open(address))
            {
                var adapter = new OpusApplicationAdapterWs(address);
                adapter.TestConnection();
                var appRec = adapter.SaveMessage("conversation-1", message, stream, null, false);

                string error;
                Assert.Equal(AppRecCommon.Status.Ok, appRec.GetStatus(out error));
            }
            var received = service.Received.Single();
            // The service gets the message as base64 of exactly the bytes the adapter was handed.
            Assert.Equal(stream.ToArray(), Convert.FromBase64String(received.MessageBase64));
            // The type the service receives is the one asserted here, and the conversation id
            // passed to SaveMessage is carried through unchanged.
            Assert.Equal("HODEMELDING", received.MessageType);
            Assert.Equal("conversation-1", received.RefToConversationId);
            Assert.Equal("Byen legekontor", received.SenderTopOrganization);
        }

        [Fact]
        public void WebServiceAdapterGivesNoReceiptWhenTheServiceIsDown()
        {
            MemoryStream stream;
            var message = AdapterData.Parse(AdapterData.Text("dialogmelding.xml"), out stream);

            // ThrowsAny also accepts subclasses of CommunicationException, which is what a call to
            // an address with no listener raises.
            Assert.ThrowsAny<CommunicationException>(() => new OpusApplicationAdapterWs(FreeAddress()).SaveMessage("conversation-1", message, stream, null, false));
        }
    }
}
