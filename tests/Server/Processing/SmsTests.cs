/*
 * Each test stores an organisation and an integration whose inbound folder already holds one SMS
 * message. It then registers that provider's handler under the integration id and its receipt
 * listener on ReceiptPort, runs the integration against a local gateway object, and polls the
 * database until the message is done with SMS status Ok. Handlers and listeners are static
 * registrations, so each test clears them in a finally block. The extern alias makes the SMS
 * settings types reachable through the SMS:: prefix.
 */
extern alias SMS;

using System.IO;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Tests.Server.ComHandlers;
using Xunit;

namespace Tests.Server.Processing
{
    /// <summary>
    /// A FenreRel SMS from an integration folder goes out through the integration's own SMS
    /// provider (its handler and receipt listener registered as AppdomainService registers them),
    /// and the gateway stand-in's delivery report completes it.
    /// </summary>
    public partial class ProcessingTests
    {
        /// <summary>
        /// Both tests use the same gateway and receipt ports, and each releases its receipt
        /// listeners before it ends.
        /// </summary>
        private static readonly int GatewayPort = ComHandlerDatabase.Port(0), ReceiptPort = ComHandlerDatabase.Port(1);

        /// <summary>
        /// Writes sms.xml into the name-in folder before the integration is stored, so the message
        /// is already waiting when the integration first runs; output goes to name-out.
        /// </summary>
        private ULintegration StoreSmsIntegration(string name, SMSProviderSettings settings, string cellphone, string text)
        {
            string smsIn = Folder(name + "-in");
            File.WriteAllText(Path.Combine(smsIn, "sms.xml"), "<maMessage><body type=\"sms\"><cellphone>" + cellphone + "</cellphone><message>" + text + "</message></body></maMessage>");
            using (var bl = Backend())
            {
                var org = StoreOrg(bl, name);
                var integration = new ULintegration { Name = name + "-sms", OrgId = org.OrgId, InSetting = Hdd(smsIn), OutSetting = Hdd(Folder(name + "-out")), ScheduleEntry = new ScheduleEntry { Interval = 60 }, SMSProviderSettings = settings };
                integration.Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() };
                // The id returned by storeIntegration is written back because the tests register
                // the handler under it.
                integration.IntegrationId = bl.storeIntegration(integration);
                return integration;
            }
        }

        /// <summary>The SMS message of the integration, once its status is Ok and its processing done.</summary>
        private static ULMessageInfoPSWinCom DeliveredSms(ULintegration integration)
        {
            ULMessageInfoPSWinCom sms = null;
            Assert.True(ServerStartTests.WaitFor(() =>
            {
                using (var bl = Backend())
                {
                    // Null until a header with status ProcessingDone exists for the integration's
                    // name; SingleOrDefault throws if more than one matches.
                    var done = bl.getMessageHeaders(enumMessageBoxType.All, enumMessageStatusType.ProcessingDone, 0, 100, integration.Name).SingleOrDefault();
                    // Goes from the header's master id to its multi header, whose only message is
                    // the leaf holding the SMS destination; Single throws unless there is exactly
                    // one.
                    sms = done == null ? null : bl.getMessageLeafById(bl.getMessageMultiHeader(done.MessageMasterId).Messages.Single().MessageId).SatDestinationPSWinCom;
                    // Polling stops once the SMS exists with status Ok, or after 10 seconds; a
                    // timeout fails the Assert, so a caller only ever gets back a delivered SMS.
                    return sms != null && sms.Status == enumSMSStatus.Ok;
                }
            }, 10));
            return sms;
        }

        [Fact]
        public void AFenreRelSmsFromAPSWinComIntegrationIsSentThroughItsGatewayAndCompletedByItsDeliveryReport()
        {
            // With no secondary gateway, the local one on GatewayPort is the only target; receipts
            // are requested on ReceiptPort.
            var settings = new ULSMSProviderSettingsPsWinCom { EnableSMS = true, PrimaryGateway = "http://localhost:" + GatewayPort + "/", SecondaryGateway = null, Username = "link", Password = "link", RequestReceipt = true, ReceiptPort = ReceiptPort };
            var integration = StoreSmsIntegration("pswsms", settings, "91234567", "Time hos legen");
            // Registered before the try, so the finally block undoes both registrations even when
            // an assertion fails.
            PSWinComHandler.AddHandler(settings, integration.IntegrationId);
            PSWinComReceiptListener.AddListener(ProcessingDatabase.ConnectionString, ReceiptPort);
            try
            {
                // The gateway object gets the settings' credentials and the receipt port as
                // host:port; it is disposed before the registrations are cleared.
                using (new PSWinComGateway.Gateway(settings.PrimaryGateway, "link", "link", "localhost:" + ReceiptPort))
                {
                    Run(integration);
                    var sms = DeliveredSms(integration);
                    // The stored receiver is the cellphone 91234567 from sms.xml with 47 put in
                    // front.
                    Assert.Equal("4791234567", sms.Receiver);
                    Assert.Equal("Time hos legen", sms.Message);
                    Assert.False(string.IsNullOrEmpty(sms.Reference));
                }
            }
            finally
            {
                PSWinComReceiptListener.ReleaseListeners();
                PSWinComHandler.ClearHandlers();
            }
        }

        [Fact]
        public void AFenreRelSmsFromAnAirtouchIntegrationIsSentThroughItsGatewayAndCompletedByItsDeliveryNotification()
        {
            var settings = new ULSMSProviderSettingsAirtouch { EnableSMS = true, PrimaryGateway = "http://localhost:" + GatewayPort + "/", Username = "link", Password = "link", RequestReceipt = true, ReceiptPort = ReceiptPort };
            var integration = StoreSmsIntegration("atsms", settings, "91234567", "Time hos legen");
            // Here the gateway is created first, is given the receipt address as a full http URL,
            // and the registrations happen inside its using block.
            using (var gateway = new AirtouchGateway.Gateway(settings.PrimaryGateway, "link", "link", "http://localhost:" + ReceiptPort + "/"))
            {
                AirtouchHandler.AddHandler(settings, integration.IntegrationId);
                AirtouchReceiptListener.AddListener(ProcessingDatabase.ConnectionString, ReceiptPort);
                try
                {
                    Run(integration);
                    // Single checks that the gateway's Sent collection holds exactly one entry.
                    var sent = gateway.Sent.Single();
                    Assert.Equal("4791234567", sent.destinationAddress);
                    Assert.Equal("Time hos legen", sent.message);
                    // Both the destination sent to the gateway and the receiver stored in the
                    // database carry the 47 prefix.
                    Assert.Equal("4791234567", DeliveredSms(integration).Receiver);
                }
                finally
                {
                    AirtouchReceiptListener.ReleaseListeners();
                    AirtouchHandler.ClearHandlers();
                }
            }
        }
    }
}
