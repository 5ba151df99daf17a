namespace Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.Listener
{
    using System;
    using System.ServiceModel;
    using WSClient;

    /// <summary>
    /// The listener the Airtouch service sends delivery notifications to: a SOAP endpoint at
    /// http://+:port/ (operation deliveryNotification) that raises ReceiptReceived for each one.
    /// </summary>
    public class AirtouchListener
    {
        public static event ReceiptReceivedHandler ReceiptReceived;

        private readonly ServiceHost _host;

        public AirtouchListener(int port)
        {
            _host = new ServiceHost(typeof(DeliveryNotificationService));
            _host.AddServiceEndpoint(typeof(IDeliveryNotificationService), new BasicHttpBinding(), "http://localhost:" + port + "/");
            _host.Open();
        }

        public void Close()
        {
            _host.Close();
        }

        [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
        private class DeliveryNotificationService : IDeliveryNotificationService
        {
            public void deliveryNotification(DeliveryNotification notification)
            {
                ReceiptReceivedHandler handler = ReceiptReceived;
                if (handler != null)
                {
                    handler(notification);
                }
            }
        }
    }

    /// <summary>
    /// The contract of the delivery notification listener.
    /// </summary>
    [ServiceContract(Namespace = "com.galbemex.airtouch.webservices.sms")]
    [XmlSerializerFormat]
    public interface IDeliveryNotificationService
    {
        [OperationContract]
        void deliveryNotification(DeliveryNotification notification);
    }
}
