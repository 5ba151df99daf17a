extern alias SMS;

using System;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Xunit;

namespace Tests.Server.ComHandlers
{
    /// <summary>
    /// SMS through the handlers the server registers for an integration's SMS provider, and the
    /// delivery receipts on the listeners it starts for them, against the gateway stand-ins.
    /// </summary>
    [Collection("ComHandlerDatabase")]
    public class SmsReceiptTests
    {
        private static readonly string Cs = ComHandlerDatabase.ConnectionString;

        [Fact]
        public void AnSmsSentThroughPSWinComGetsItsDeliveryReportOnTheReceiptListener()
        {
            int receiptPort = ComHandlerDatabase.Port(1);
            string address = "http://localhost:" + ComHandlerDatabase.Port(0) + "/";
            var settings = new ULSMSProviderSettingsPsWinCom { PrimaryGateway = address, SecondaryGateway = null, Username = "link", Password = "link", ReceiptPort = receiptPort };

            // The message the SMS is sent for, with the satellites ProcessSendSMS stores: a new
            // gateway gives its first message the reference 1.
            int messageId;
            var postbox = new InputEndpoint { InputEndpointId = 1, InputEndpointName = "sms", InputEndpointType = enumInputEndpointType.Integration, Adapter = new ULadapter() };
            using (var inserter = new MessageInserter(Cs))
            using (var tx = inserter.Begin(postbox))
            {
                inserter.GetNewMessageStream(out messageId).Dispose();
                inserter.InsertSatellite(messageId, new ULMessageInfoPSWinCom(enumMessageInfoSatelliteType.DestinationPSWinCom) { Reference = "1", Sender = "2077", Receiver = "4791234567", Message = "Hei", SendTime = DateTime.Now, Status = enumSMSStatus.NoReceipt });
                inserter.InsertSatellite(messageId, new ULMessageInfoReceipt(enumMessageInfoSatelliteType.Receipt_Outgoing) { IsReceiptRequired = true, ReceiptType = enumMessageReceiptType.AppRec0501 });
                tx.Complete();
            }

            PSWinComReceiptListener.AddListener(Cs, receiptPort);
            try
            {
                using (new PSWinComGateway.Gateway(address, "link", "link", "localhost:" + receiptPort))
                {
                    ULMessageInfoPSWinCom sent = PSWinComHandler.AddHandler(settings, 1).SendMessage("2077", "91234567", "Hei", null);
                    Assert.Equal("1", sent.Reference);
                    Assert.True(ServerStartTests.WaitFor(() =>
                    {
                        using (var backend = new BusinessLayer(Cs))
                            return backend.getMessageLeafById(messageId).SatDestinationPSWinCom.Status == enumSMSStatus.Ok;
                    }, 10));
                }
            }
            finally
            {
                PSWinComReceiptListener.ReleaseListeners();
                PSWinComHandler.ClearHandlers();
            }
        }

        [Fact]
        public void TheAirtouchReceiptListenerTakesTheGatewaysDeliveryNotification()
        {
            int receiptPort = ComHandlerDatabase.Port(3);
            string address = "http://localhost:" + ComHandlerDatabase.Port(2) + "/";
            var seen = new StringBuilder();
            var output = new LogOutputEvent(LogLevel.Info);
            output.LogAdded += (sender, text) => { lock (seen) seen.Append(text); };
            LogManager.AddDefaultOutput(output);

            AirtouchReceiptListener.AddListener(Cs, receiptPort);
            try
            {
                using (new AirtouchGateway.Gateway(address, "link", "link", "http://localhost:" + receiptPort + "/"))
                {
                    AirtouchBase.TestConnection(new ULSMSProviderSettingsAirtouch { PrimaryGateway = address, Username = "link", Password = "link", ReceiptPort = receiptPort }, "91234567", "Hei");
                    Assert.True(ServerStartTests.WaitFor(() => { lock (seen) return seen.ToString().Contains("Receiver number (4791234567), state (DELIVRD)"); }, 10));
                }
            }
            finally
            {
                AirtouchReceiptListener.ReleaseListeners();
            }
        }
    }
}
