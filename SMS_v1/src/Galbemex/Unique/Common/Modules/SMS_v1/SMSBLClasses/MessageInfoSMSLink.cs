/*
 * Flat data-contract record for one outgoing SMS with no logic of its own. It holds the receiver
 * and text, an optional send time, two remote ids, the receiver's tax class and sender price,
 * three integer ids and the current status with its optional time. Every member is a plain
 * serialized auto-property.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/common/")]
    public class MessageInfoSMSLink
    {
        [DataMember]
        public string Receiver { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime? SendTime { get; set; }

        [DataMember]
        public string MessageHeaderRemoteId { get; set; }

        [DataMember]
        public string MessageDataRemoteId { get; set; }

        [DataMember]
        public int ReceiverTaxClass { get; set; }

        [DataMember]
        public double SenderPrice { get; set; }

        [DataMember]
        public int SMSDaemonId { get; set; }

        [DataMember]
        public int SMSOutgoingId { get; set; }

        [DataMember]
        public int SMSLinkUserId { get; set; }

        [DataMember]
        public enumSMSStatus Status { get; set; }

        [DataMember]
        public DateTime? StatusTime { get; set; }
    }
}
