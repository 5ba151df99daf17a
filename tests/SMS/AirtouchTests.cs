extern alias SMS;

using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.Listener;
using SMS::Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.WSClient;
using Xunit;

namespace Tests.SMS
{
    /// <summary>
    /// The Airtouch client and receipt listener of the SMS module against the Airtouch stand-in.
    /// </summary>
    // The listener's ReceiptReceived is static: this class shares a collection with the Link
    // server's Airtouch receipt test, so that the two never run side by side.
    [Collection("ComHandlerDatabase")]
    public class AirtouchTests
    {
        private static int FreePort()
        {
            // Binding to port 0 lets the operating system pick a free port, which is read back and
            // then released for the caller to use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static smsTextMessage Message(string password, string destination)
        {
            return new smsTextMessage { username = "link", password = password, contentProviderName = "UniqueTest", originatingAddress = "UniqueTest", destinationAddress = destination, message = "Test" };
        }

        [Fact]
        public void ASentMessageIsAcceptedAndItsDeliveryNotificationReachesTheListener()
        {
            int receiptPort = FreePort();
            string address = "http://localhost:" + FreePort() + "/";
            DeliveryNotification received = null;
            var done = new ManualResetEventSlim();
            // The handler runs on the listener's thread. The test thread reads received only after
            // done.Wait returns true.
            ReceiptReceivedHandler handler = dn => { received = dn; done.Set(); };
            AirtouchListener.ReceiptReceived += handler;
            var listener = new AirtouchListener(receiptPort);
            try
            {
                using (var gateway = new AirtouchGateway.Gateway(address, "link", "pw", "http://localhost:" + receiptPort + "/"))
                {
                    var client = new SmsClient(new BasicHttpBinding(), new EndpointAddress(address));
                    var response = client.sendTextMessage(Message("pw", "4790000001"));
                    Assert.Equal(0, response.responseCode);

                    // Waits at most 20 seconds, so a missing notification fails the test instead
                    // of hanging it.
                    Assert.True(done.Wait(20000));
                    Assert.Equal(response.messageId, received.MessageId);
                    Assert.Equal("4790000001", received.DestinationAddress);
                    Assert.Equal("DELIVRD", received.StatusText);

                    // The refused calls are not recorded, so Single below sees only the first
                    // message.
                    Assert.Equal(17, client.sendTextMessage(Message("wrong", "4790000001")).responseCode);
                    Assert.Equal(15, client.sendTextMessage(Message("pw", "")).responseCode);
                    Assert.Single(gateway.Sent);
                    client.Abort();
                }
            }
            finally
            {
                AirtouchListener.ReceiptReceived -= handler;
                listener.Close();
            }
        }
    }
}
