/*
 * Seeds a throwaway HsPro 5 database with two outgoing messages in folder 5: one of type B and one
 * of type K, both carrying the same dialog message XML. It then runs the integration's input
 * handler once through InputAdapterSched against the shared com handler database. It checks that
 * one new message was stored, and that its content and conversation id come from the B row. It
 * also checks that the B row moved to folder 3 while the K row stayed in folder 5.
 */
using System;
using System.IO;
using System.Linq;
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
    /// HsPro input: an HsPro integration's handler, run by its InputAdapterSched, lists the
    /// outgoing messages of an HsPro 5 database (Data/hspro5.sql), stores each that deserializes as
    /// a new message and accepts it in HsPro, and rejects the others.
    /// </summary>
    [Collection("ComHandlerDatabase")]
    public class HsProInputTests : IDisposable
    {
        private static readonly string Cs = ComHandlerDatabase.ConnectionString;
        /// <summary>
        /// Each test instance creates its own HsPro database and Dispose drops it, so the rows
        /// inserted here never reach another test.
        /// </summary>
        private readonly string _hsPro = AdapterData.CreateDatabase("hspro5input", "hspro5.sql");

        public void Dispose()
        {
            AdapterData.DropDatabase(_hsPro);
        }

        [Fact]
        public void OutgoingMessagesAreStoredAsNewMessagesAndAcceptedInHsProOthersRejected()
        {
            byte[] xml = Encoding.UTF8.GetBytes(AdapterData.Text("dialogmelding.xml"));
            AdapterData.Execute(_hsPro, "INSERT INTO Message (MessageId, MessageType, Folder, MessageXml) VALUES ('out-1', 'B', 5, @p0)", xml);
            // A Kith 2.2 message has no deserializer of its own: it is rejected, and stays unsent.
            AdapterData.Execute(_hsPro, "INSERT INTO Message (MessageId, MessageType, Folder, MessageXml) VALUES ('out-2', 'K', 5, @p0)", xml);
            var adapter = new ULadapter { ProtocolType = enumProtocolType.HsPro, AdapterHspro = new ULadapterHspro { DBConnection = new ULDBConnection { UseConnectionString = true, ConnectionString = _hsPro } } };
            var integration = new InputEndpoint { InputEndpointId = 9, InputEndpointName = "hspro", InputEndpointType = enumInputEndpointType.Integration, Adapter = adapter };

            // Counting before and after, rather than asserting a total, lets this test share the
            // collection-wide database with the other com handler tests.
            int before = EdiStorTests.MessageCount();
            new InputAdapterSched(integration, Cs, ComHandler.GetInputHandler(integration, null)).Run();

            Assert.Equal(before + 1, EdiStorTests.MessageCount());
            using (var backend = new BusinessLayer(Cs))
            {
                var message = backend.getMessageLeafById(EdiStorTests.LastMessageId());
                Assert.Contains("6f1c2d3e-0000-4000-8000-000000000001", new StreamReader(message.LatestMessagePartsCollection.Message).ReadToEnd());
                Assert.Equal("out-1", message.SatSourceAdapterInfo.MessageInfoAdapterMetadata.ConversationId);
            }
            // Ordering by MessageId makes row 0 the B message and row 1 the K message, and folder
            // 3 against 5 tells the accepted row from the rejected one.
            Assert.Equal(new object[] { "out-1", 3 }, AdapterData.Rows(_hsPro, "SELECT MessageId, Folder FROM Message ORDER BY MessageId")[0]);
            Assert.Equal(new object[] { "out-2", 5 }, AdapterData.Rows(_hsPro, "SELECT MessageId, Folder FROM Message ORDER BY MessageId")[1]);
        }
    }
}
