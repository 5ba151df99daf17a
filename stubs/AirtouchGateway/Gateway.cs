// Stand-in for the Airtouch SMS web service (SOAP over HTTP, namespace
// com.galbemex.airtouch.webservices.sms) and the delivery notifications it sends, written from the
// SMS module's contract (Sms, AirtouchListener) and LinkBusiness' AirtouchBase. It runs on
// loopback and does the exchange for real: a text message on the configured account is taken and
// gets a message id (response code 0); another account gets code 17 (content provider and user do
// not match) and a message without destination code 15 (invalid address). For each message taken,
// a delivery notification (DELIVRD) goes to the receipt listener, when one is configured, two
// seconds after the send is answered (the sender stores the message id once it has the answer).
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.Listener;
using Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.WSClient;

namespace AirtouchGateway
{
    public class Gateway : IDisposable
    {
        private readonly ServiceHost _host;
        private readonly string _username;
        private readonly string _password;
        private readonly string _receiptAddress;
        private readonly List<smsTextMessage> _sent = new List<smsTextMessage>();
        private int _nextId = 1;

        public Gateway(string address, string username, string password, string receiptAddress)
        {
            _username = username;
            _password = password;
            _receiptAddress = receiptAddress;
            _host = new ServiceHost(new SmsService(this));
            _host.AddServiceEndpoint(typeof(Sms), new BasicHttpBinding(), address);
            _host.Open();
        }

        public List<smsTextMessage> Sent
        {
            get { lock (_sent) return new List<smsTextMessage>(_sent); }
        }

        public void Dispose()
        {
            _host.Abort();
        }

        private sendSmsResponse Send(smsTextMessage message)
        {
            if (message.username != _username || message.password != _password)
                return new sendSmsResponse { responseCode = 17, responseMessage = "Content provider and user do not match." };
            if (string.IsNullOrEmpty(message.destinationAddress))
                return new sendSmsResponse { responseCode = 15, responseMessage = "Invalid destination address." };
            string id;
            lock (_sent)
            {
                _sent.Add(message);
                id = (_nextId++).ToString();
            }
            Console.WriteLine("Airtouch gateway: took message " + id + " for " + message.destinationAddress + ".");
            if (_receiptAddress != null)
                ThreadPool.QueueUserWorkItem(_ => Notify(new DeliveryNotification { MessageId = id, DestinationAddress = message.destinationAddress, StatusText = "DELIVRD", OperatorTimeStamp = DateTime.Now }));
            return new sendSmsResponse { responseCode = 0, responseMessage = "Message accepted.", messageId = id };
        }

        private void Notify(DeliveryNotification notification)
        {
            Thread.Sleep(TimeSpan.FromSeconds(2));
            var factory = new ChannelFactory<IDeliveryNotificationService>(new BasicHttpBinding(), _receiptAddress);
            try
            {
                factory.CreateChannel().deliveryNotification(notification);
                Console.WriteLine("Airtouch gateway: sent delivery notification " + notification.StatusText + " for message " + notification.MessageId + " to " + notification.DestinationAddress + ".");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Airtouch gateway: delivery notification not sent: " + e.Message);
            }
            finally
            {
                factory.Abort();
            }
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class SmsService : Sms
        {
            private readonly Gateway _gateway;

            public SmsService(Gateway gateway)
            {
                _gateway = gateway;
            }

            public sendTextMessageResponse sendTextMessage(sendTextMessageRequest request)
            {
                return new sendTextMessageResponse { @return = _gateway.Send(request.message) };
            }

            public sendBinaryMessageResponse sendBinaryMessage(sendBinaryMessageRequest request)
            {
                return new sendBinaryMessageResponse { @return = _gateway.Send(request.message) };
            }

            public sendBulkTextMessagesResponse sendBulkTextMessages(sendBulkTextMessagesRequest request)
            {
                return new sendBulkTextMessagesResponse { @return = Array.ConvertAll(request.messages, _gateway.Send) };
            }

            public sendBulkBinaryMessagesResponse sendBulkBinaryMessages(sendBulkBinaryMessagesRequest request)
            {
                return new sendBulkBinaryMessagesResponse { @return = Array.ConvertAll(request.messages, m => _gateway.Send(m)) };
            }
        }
    }
}
