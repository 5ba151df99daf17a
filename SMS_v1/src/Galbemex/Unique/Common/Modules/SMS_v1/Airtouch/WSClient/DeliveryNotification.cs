namespace Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.WSClient
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// A delivery receipt from the Airtouch service: which message (the id it gave at sending),
    /// to which number, its state and when the operator reported it.
    /// </summary>
    [XmlType(Namespace = "com.galbemex.airtouch.webservices.sms")]
    public class DeliveryNotification
    {
        public string MessageId { get; set; }

        public string DestinationAddress { get; set; }

        public string StatusText { get; set; }

        public DateTime OperatorTimeStamp { get; set; }
    }
}
