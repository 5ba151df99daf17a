/*
 * Runs the SMSLink path on the shared database with a test SMS gateway. The first test stores an
 * integration and inserts a linkmessage with one messagedata as if it came from that integration.
 * It registers the gateway's settings in SMSLinkHandler under the integration's id, runs
 * ProcessSendSMSLinkMessage, and then runs SMSLinkSched once; the outgoing message's SMS status
 * must go from NoReceipt to Ok. The registration is cleared in finally so no later test finds it.
 * The second test stores statuses directly through the business layer for two kinds of SMS
 * satellite, each found by its own key.
 */
extern alias SMS;

using System;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.ServerCore;
using Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Xunit;

namespace Tests.Server.ComHandlers
{
    /// <summary>
    /// SMSLink: the send stage hands an integration's linkmessage to the integration's SMSLink handler
    /// and makes an outgoing message of each SMS; the receipt job then polls the gateway stand-in and
    /// stores each SMS's status.
    /// </summary>
    [Collection("ComHandlerDatabase")]
    public class SmsLinkTests
    {
        private static readonly string Cs = ComHandlerDatabase.ConnectionString;

        [Fact]
        public void AnSmsSentThroughSMSLinkGetsItsStatusFromTheReceiptJob()
        {
            ULintegration integration;
            using (var backend = new BusinessLayer(Cs))
            {
                int orgId = backend.storeOrg(new ULorg { Name = "Byen SMS", EmailAddress = "post@sms.example" });
                integration = new ULintegration { Name = "SMS", OrgId = orgId, Routing = new ULroutingPayloadImplicit() };
                // The id returned by storeIntegration is kept on the object, because the endpoint,
                // the source satellite and the handler registration all use it.
                integration.IntegrationId = backend.storeIntegration(integration);
            }

            int messageId;
            var endpoint = new InputEndpoint { InputEndpointId = integration.IntegrationId, InputEndpointName = "SMS", InputEndpointType = enumInputEndpointType.Integration, Adapter = new ULadapter() };
            using (var inserter = new MessageInserter(Cs))
            using (var tx = inserter.Begin(endpoint))
            {
                using (var stream = inserter.GetNewMessageStream(out messageId))
                {
                    // One messagedata with sender, receiver and text, so one SMS and one outgoing
                    // message are expected.
                    var bytes = Encoding.UTF8.GetBytes("<linkmessage id=\"5\"><messagedata id=\"7\"><sender>2077</sender><receiver>4791234567</receiver><message>Hei</message></messagedata></linkmessage>");
                    stream.Write(bytes, 0, bytes.Length);
                }
                // Links the message to the stored integration whose id the handler is registered
                // under.
                inserter.InsertSatellite(messageId, new ULMessageInfoIntegration(enumMessageInfoSatelliteType.SourceIntegration) { Integration = integration });
                tx.Complete();
            }

            using (var gateway = Tests.SMS.SMSLinkTests.StartGateway())
            using (var backend = new BusinessLayer(Cs))
            {
                // Registers the gateway's settings under this integration's id before the message
                // is processed.
                SMSLinkHandler.AddHandler(Tests.SMS.SMSLinkTests.Settings(gateway), integration.IntegrationId);
                try
                {
                    var process = new ProcessSendSMSLinkMessage(backend.getMessageLeafById(messageId), backend, LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Info));
                    process.ProcessMessage();
                    // Single fails unless processing made exactly one outgoing message, and the
                    // gateway got exactly one SMS, sent to the linkmessage's receiver.
                    int outgoing = process.OutgoingMessages.Single();
                    Assert.Equal("4791234567", gateway.Sent.Single().Receiver);
                    Assert.Equal(enumSMSStatus.NoReceipt, new MessageLeafWrapper(backend.getMessageLeafById(outgoing)).DestinationSMSLink.SMSMessage.Status);
                    // The sent SMS waits for its receipt, not for the message processor.
                    Assert.DoesNotContain(outgoing, backend.getProcessingMessages());

                    // One RunProcess of the receipt job must set the status to Ok and leave the
                    // gateway's SMS marked accepted.
                    new SMSLinkSched(0, Cs).RunProcess(backend);
                    Assert.Equal(enumSMSStatus.Ok, new MessageLeafWrapper(backend.getMessageLeafById(outgoing)).DestinationSMSLink.SMSMessage.Status);
                    Assert.True(gateway.Sent.Single().Accepted);
                }
                finally
                {
                    // The handler registration outlives this test's objects, so it is cleared even
                    // when an assertion fails.
                    SMSLinkHandler.ClearHandlers();
                }
            }
        }

        [Fact]
        public void AStatusForAnSmsThatWaitsForNoReceiptIsStoredStill()
        {
            // Endpoint id 0: these messages need no stored integration, only their satellites.
            var endpoint = new InputEndpoint { InputEndpointId = 0, InputEndpointName = "SMS", InputEndpointType = enumInputEndpointType.Integration, Adapter = new ULadapter() };
            // Inserts a message with an empty body and one satellite, and returns its id.
            Func<ULMessageInfoSatellite, int> insert = satellite =>
            {
                int messageId;
                using (var inserter = new MessageInserter(Cs))
                using (var tx = inserter.Begin(endpoint))
                {
                    // The body stream is opened only to get a message id, then closed at once.
                    inserter.GetNewMessageStream(out messageId).Dispose();
                    inserter.InsertSatellite(messageId, satellite);
                    tx.Complete();
                }
                return messageId;
            };
            // SMSOutgoingId 77001 is the key that updateSMSLinkMessageStatus finds this satellite
            // by.
            int smsLink = insert(new ULMessageInfoSMSLink(enumMessageInfoSatelliteType.SMSLink) { SMSMessage = new MessageInfoSMSLink { Receiver = "4791234568", Message = "Hei", MessageHeaderRemoteId = "5", MessageDataRemoteId = "7", SMSOutgoingId = 77001 } });
            // The reference "ref-77001" is the key that updateSMSPsMessageStatus finds this
            // satellite by.
            int psWinCom = insert(new ULMessageInfoPSWinCom(enumMessageInfoSatelliteType.DestinationPSWinCom) { Sender = "2077", Receiver = "4791234568", Message = "Hei", SendTime = DateTime.Now, Reference = "ref-77001" });

            using (var backend = new BusinessLayer(Cs))
            {
                // Each update must return true, and the status must then read back as Ok from the
                // message leaf.
                Assert.True(backend.updateSMSLinkMessageStatus(77001, enumSMSStatus.Ok, DateTime.Now));
                Assert.Equal(enumSMSStatus.Ok, backend.getMessageLeafById(smsLink).SatDestinationSMSLink.SMSMessage.Status);
                Assert.True(backend.updateSMSPsMessageStatus("ref-77001", enumSMSStatus.Ok, "DELIVRD", DateTime.Now));
                Assert.Equal(enumSMSStatus.Ok, backend.getMessageLeafById(psWinCom).SatDestinationPSWinCom.Status);
            }
        }
    }
}
