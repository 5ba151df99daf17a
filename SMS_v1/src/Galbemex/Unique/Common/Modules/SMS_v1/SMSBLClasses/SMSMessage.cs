using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    /// <summary>
    /// One SMS to send: who sends it to whom, its text and when. A queued message also has its
    /// queue id, the time it was queued and the user that owns it.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSMessage
    {
        [DataMember]
        public int QueueId { get; set; }

        [DataMember]
        public string Sender { get; set; }

        [DataMember]
        public string Recipient { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Null sends at once.
        /// </summary>
        [DataMember]
        public DateTime? SendTime { get; set; }

        [DataMember]
        public DateTime QueueInsertTime { get; set; }

        [DataMember]
        public string OwnerGuid { get; set; }
    }

    /// <summary>
    /// The id a queued message got.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSQueueId
    {
        [DataMember]
        public int QueueId { get; set; }
    }

    /// <summary>
    /// The SMS settings: the provider used (by name; "smslink" is the only one) and its settings.
    /// </summary>
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSSettings
    {
        [DataMember]
        public string Provider { get; set; }

        [DataMember]
        public SMSLinkSettings SMSLinkSettings { get; set; }
    }
}
