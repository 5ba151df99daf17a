extern alias SMS;

using System;
using System.IO;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSBL;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.SMSLink;
using SMSLinkGateway;
using Xunit;

namespace Tests.SMS
{
    /// <summary>
    /// The SMSLink gateway client against the gateway stand-in on loopback.
    /// </summary>
    public class SMSLinkTests
    {
        public static SMSLinkSettings Settings(Gateway gateway, string password = "pw")
        {
            // Port comes from the running gateway, so these settings only work while that gateway
            // instance is alive.
            return new SMSLinkSettings { Host = "localhost", Port = gateway.Port, Username = "link", Password = password, UseProxy = false, TimeoutSeconds = 30 };
        }

        public static Gateway StartGateway()
        {
            // Port 0 lets the gateway choose its own port. The certificate file is loaded from the
            // directory the test binaries run from.
            return new Gateway(0, "link", "pw", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smslink-localhost.pfx"));
        }

        [Fact]
        public void TheGatewayTakesAMessageAndHandsOutItsReceiptUntilAccepted()
        {
            using (var gateway = StartGateway())
            {
                SMSLinkBase.TestConnection(Settings(gateway), "4790000001", "Test");
                var sent = gateway.Sent.Single();
                Assert.Equal("4790000001", sent.Receiver);
                Assert.Equal("Test", sent.Text);

                var handler = new SMSLinkHandler(Settings(gateway));
                Assert.Equal(1ul, handler.GetUserInfo().userId);
                var receipt = handler.GetNewReceipts().Single();
                // The receipt's outgoing id matches the id the gateway gave the sent message,
                // which is how the receipt is tied to it.
                Assert.Equal((int)sent.OutgoingId, receipt.SMSOutgoingId);
                Assert.Equal(enumSMSStatus.Ok, receipt.Status);
                handler.AcceptReceipt(receipt.SMSOutgoingId);
                // The gateway marks the message as Accepted only after AcceptReceipt is called.
                Assert.True(gateway.Sent.Single().Accepted);
            }
        }

        [Fact]
        public void WrongCredentialsAreRetriedLaterAndAGatewayUserFaultIsNot()
        {
            using (var gateway = StartGateway())
            {
                Assert.Throws<TryAgainException>(() => SMSLinkBase.TestConnection(Settings(gateway, "wrong"), "4790000001", "Test"));
                var refused = Assert.Throws<SMS::Galbemex.Unique.Common.Samhandling.SMSLink.Exceptions.FaultDetailException>(() => SMSLinkBase.TestConnection(Settings(gateway), "", "Test"));
                Assert.True(refused.UserFault);
                Assert.Empty(gateway.Sent);
            }
        }
    }
}
