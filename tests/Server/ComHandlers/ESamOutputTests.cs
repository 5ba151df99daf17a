using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using OpusMessageReceiver;
using Tests.Adapters;
using Xunit;

namespace Tests.Server.ComHandlers
{
    /// <summary>
    /// Output to an EPJ system through the ESam handlers: the message, as the pipeline leaves it for
    /// its destination integration, is saved through the application adapter and its application
    /// receipt comes back for the server to enter as a new message.
    /// </summary>
    [Collection("ComHandlerDatabase")]
    public class ESamOutputTests
    {
        private static readonly string Cs = ComHandlerDatabase.ConnectionString;

        /// <summary>The dialog message stored for a destination org and integration, read back as the pipeline reads it.</summary>
        private static int StoreOutgoingMessage(string xml)
        {
            int messageId;
            // Begin needs the endpoint the message counts as arriving through, here a postbox with
            // a ULadapter.
            var endpoint = new InputEndpoint { InputEndpointId = 10, InputEndpointName = "partner", InputEndpointType = enumInputEndpointType.Postbox, Adapter = new ULadapter() };
            using (var inserter = new MessageInserter(Cs))
            using (var tx = inserter.Begin(endpoint))
            {
                // GetNewMessageStream hands out the new message id, and that id keys each
                // satellite inserted below.
                using (var stream = inserter.GetNewMessageStream(out messageId))
                {
                    var bytes = Encoding.UTF8.GetBytes(xml);
                    stream.Write(bytes, 0, bytes.Length);
                }
                inserter.InsertSatellite(messageId, new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.SourceMessageDetail) { MessageType = "HODEMELDING" });
                var org = new ULorgBase { OrgId = 1, Name = "BUP Byen" };
                org.OrgIdents.Add(new ULident { TypeId = "HER", Ident = "2000" });
                inserter.InsertSatellite(messageId, new ULMessageInfoOrg(enumMessageInfoSatelliteType.DestinationOrg) { Org = org });
                inserter.InsertSatellite(messageId, new ULMessageInfoIntegration(enumMessageInfoSatelliteType.DestinationIntegration) { Integration = new ULintegrationBase { IntegrationId = 1, Name = "Opus" } });
                tx.Complete();
            }
            return messageId;
        }

        private static void AssertPositiveAppRec(List<ApplicationReceipt> receipts)
        {
            var receipt = receipts.Single();
            Assert.Equal("APPREC", receipt.MessageType);
            string error;
            // The receipt bytes are deserialized with format auto-detection and cast to
            // IAppRecHandler. GetStatus returns the status and puts any error text in error.
            Assert.Equal(AppRecCommon.Status.Ok, ((Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces.IAppRecHandler)MessageSerializer.DeserializeMessageAutoDetect(new MemoryStream(receipt.Message.ToArray()), false)).GetStatus(out error));
        }

        private static List<ApplicationReceipt> Send(int messageId, ULAdapterSatellite adapter)
        {
            List<ApplicationReceipt> receipts;
            using (var backend = new BusinessLayer(Cs))
            {
                var message = new MessageLeafWrapper(backend.getMessageLeafById(messageId));
                // The latest message part is passed as the content to send. The handler fills
                // receipts with what the destination sends back.
                ComHandler.GetOutputHandler(adapter, null).SendMessage(message.Message.LatestMessagePartsCollection.Message, message, out receipts, Log.Instance, false);
            }
            return receipts;
        }

        [Theory]
        [InlineData(enumProtocolType.OpusDocuBizz, "opus.sql")]
        [InlineData(enumProtocolType.Profil, "profil.sql")]
        [InlineData(enumProtocolType.BUPData, "bupdata.sql")]
        [InlineData(enumProtocolType.HsPro, "hspro5.sql")]
        public void AMessageForAnEpjDatabaseIsSavedThereAndItsPositiveAppRecReturned(enumProtocolType protocol, string script)
        {
            // The database name is derived from the protocol, for example OpusDocuBizz gives
            // esam_opusdocubizz.
            string db = AdapterData.CreateDatabase("esam_" + protocol.ToString().ToLower(), script);
            try
            {
                var connection = new ULDBConnection { UseConnectionString = true, ConnectionString = db };
                var adapter = new ULAdapterSatellite { ProtocolType = protocol };
                // All four protocol sections share one connection, so whichever one ProtocolType
                // selects finds the test database.
                adapter.AdapterOpus = new ULAdapterSatelliteOpus { DBConnection = connection };
                adapter.AdapterProfil = new ULAdapterSatelliteProfil { DBConnection = connection };
                adapter.AdapterBUPData = new ULAdapterSatelliteBUPData { DBConnection = connection, BupInstitutionId = "7" };
                adapter.AdapterHsPro = new ULAdapterSatelliteHsPro { DBConnection = connection };

                AssertPositiveAppRec(Send(StoreOutgoingMessage(AdapterData.Text("dialogmelding.xml")), adapter));
            }
            finally
            {
                AdapterData.DropDatabase(db);
            }
        }

        [Fact]
        public void AMessageForTheOpusWebServiceIsTransferredAndItsPositiveAppRecReturned()
        {
            string xml = AdapterData.Text("dialogmelding.xml");
            int messageId = StoreOutgoingMessage(xml);
            var service = new OpusMessageReceiverService();
            // Port(5) is 13000 + hash * 8 + 5, so a checkout hash of 10 gives port 13085.
            var address = new Uri("http://localhost:" + ComHandlerDatabase.Port(5) + "/Opus/");

            List<ApplicationReceipt> receipts;
            // The service listens only while Send runs, and disposing the value from Open stops
            // it.
            using (service.Open(address))
                receipts = Send(messageId, new ULAdapterSatellite { ProtocolType = enumProtocolType.OpusDocuBizzWs, AdapterOpusWs = new ULAdapterSatelliteOpusWs { Url = address.ToString() } });

            // The web service must receive exactly the UTF-8 bytes of the stored XML, carried as
            // Base64.
            Assert.Equal(Encoding.UTF8.GetBytes(xml), Convert.FromBase64String(service.Received.Single().MessageBase64));
            AssertPositiveAppRec(receipts);
        }
    }
}
