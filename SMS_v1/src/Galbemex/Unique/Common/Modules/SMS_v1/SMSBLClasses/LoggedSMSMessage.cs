/*
 * Extends an SMS message with delivery-log details: which provider handled it, the provider's
 * reference and status with its time, when it was logged, and free-form key/value log data. The
 * copying constructor takes sender, recipient, text, both times and owner from an existing
 * message, so a log record can be built from the message that was sent. Both constructors
 * guarantee LogData is a dictionary, never null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses
{
    [DataContract(Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class LoggedSMSMessage : SMSMessage
    {
        //Default constructor for serialization
        public LoggedSMSMessage()
        {
            LogData = new Dictionary<string, string>();
        }

        /// <summary>
        /// Reads every field from m first, so a null m ends in a NullReferenceException. LoggedTime
        /// and the ProviderStatus fields are left at their defaults for the caller to fill.
        /// </summary>
        public LoggedSMSMessage(SMSMessage m, string providerRef, string providerName, Dictionary<string,string> logData)
        {
            Sender = m.Sender;
            Recipient = m.Recipient;
            Message = m.Message;
            SendTime = m.SendTime;
            QueueInsertTime = m.QueueInsertTime;
            OwnerGuid = m.OwnerGuid;
            ProviderRef = providerRef;
            ProviderName = providerName;
            // A null logData becomes an empty dictionary. A non-null one is stored as the same
            // instance, so later changes made through the caller's reference show up here.
            LogData = logData ?? new Dictionary<string, string>();
        }

        [DataMember]
        public DateTime LoggedTime { get; set; }

        [DataMember]
        public string ProviderRef { get; set; }

        [DataMember]
        public string ProviderStatus { get; set; }

        [DataMember]
        public string ProviderStatusMessage { get; set; }

        [DataMember]
        public DateTime? ProviderStatusTime { get; set; }

        [DataMember]
        public string ProviderName { get; set; }

        [DataMember]
        public Dictionary<string,string> LogData { get; set; }
        
        
    }
}
