using System;
using System.IO;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Xunit;

namespace Tests.Server.ComHandlers
{
    /// <summary>
    /// Noark: the output handler delivers with PutMessage to a Noark Exchange service, here the
    /// Noark server host that the server opens for a Noark server integration, which takes the
    /// message in as a new message.
    /// </summary>
    [Collection("ComHandlerDatabase")]
    public class NoarkTests
    {
        private static readonly string Cs = ComHandlerDatabase.ConnectionString;

        private static ULorgBase Org(string name, string orgnr)
        {
            var org = new ULorg { Name = name, EmailAddress = "post@" + orgnr + ".example" };
            org.OrgIdents.Add(new ULident { TypeId = ULident.OrgIdTypeId, Ident = orgnr });
            return org;
        }

        [Fact]
        public void AMessageIsDeliveredWithPutMessageToTheNoarkServer()
        {
            int port = ComHandlerDatabase.Port(6);
            using (var backend = new BusinessLayer(Cs))
            {
                // The Noark server integration of one organisation takes messages for another one.
                int serverOrgId = backend.storeOrg(new ULorg { Name = "Byen servicetorg", EmailAddress = "post@servicetorg.example" });
                backend.storeOrg((ULorg)Org("Byen arkiv", "912345678"));
                var integration = new ULintegration { Name = "Arkiv", OrgId = serverOrgId, Routing = new ULroutingPayloadImplicit() };
                integration.InSetting.ProtocolType = enumProtocolType.NoarkServer;
                integration.InSetting.AdapterNoarkExchangeServer.Port = port;
                backend.storeIntegration(integration);
            }

            // The outgoing message of an integration (so its sender is the source organisation).
            int messageId;
            var endpoint = new InputEndpoint { InputEndpointId = 11, InputEndpointName = "sak", InputEndpointType = enumInputEndpointType.Integration, Adapter = new ULadapter() };
            using (var inserter = new MessageInserter(Cs))
            using (var tx = inserter.Begin(endpoint))
            {
                using (var stream = inserter.GetNewMessageStream(out messageId))
                {
                    var bytes = Encoding.UTF8.GetBytes("<Melding>til arkivet</Melding>");
                    stream.Write(bytes, 0, bytes.Length);
                }
                inserter.InsertSatellite(messageId, new ULMessageInfoOrg(enumMessageInfoSatelliteType.SourceOrg) { Org = Org("Byen kommune", "987654321") });
                inserter.InsertSatellite(messageId, new ULMessageInfoOrg(enumMessageInfoSatelliteType.DestinationOrg) { Org = Org("Byen arkiv", "912345678") });
                tx.Complete();
            }

            // Opened on a thread of its own, as Mono's ServiceHost.Open leaves a completed transaction scope current.
            var url = new Uri("http://localhost:" + port + "/");
            var host = Tests.LinkBusiness.Edges.EdgesDatabase.Open(FactoryBusinessWebservice.CreateNoarkServer(url, new ULDBConnection { UseConnectionString = true, ConnectionString = Cs }));
            try
            {
                using (var backend = new BusinessLayer(Cs))
                {
                    int before = EdiStorTests.MessageCount();
                    var message = new MessageLeafWrapper(backend.getMessageLeafById(messageId));
                    var adapter = new ULAdapterSatellite { ProtocolType = enumProtocolType.NoarkExchange, AdapterNoarkExchange = new ULAdapterSatelliteNoarkExchange { Url = url.ToString() } };
                    System.Collections.Generic.List<ApplicationReceipt> receipts;
                    ComHandler.GetOutputHandler(adapter, null).SendMessage(message.Message.LatestMessagePartsCollection.Message, message, out receipts, Log.Instance, false);

                    // The Noark server's transaction may end just after its answer.
                    for (int i = 0; i < 50 && EdiStorTests.MessageCount() == before; i++)
                        System.Threading.Thread.Sleep(100);
                    Assert.Equal(before + 1, EdiStorTests.MessageCount());
                    Assert.Contains("til arkivet", new StreamReader(backend.getMessageLeafById(EdiStorTests.LastMessageId()).LatestMessagePartsCollection.Message).ReadToEnd());
                }
            }
            finally
            {
                host.Close();
            }
        }
    }
}
