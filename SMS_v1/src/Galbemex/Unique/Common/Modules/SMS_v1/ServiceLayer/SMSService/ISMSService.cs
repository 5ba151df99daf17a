/*
 * Declares the WCF contract for the SMS service: reading and storing settings, queueing messages,
 * reading the queue and log, managing templates, and sending a test message. No operation takes a
 * user argument, so any per-user scoping is left to the implementation. Every operation lists
 * FaultDetail as its fault contract, so clients can receive errors as typed faults.
 */
namespace Galbemex.Unique.Common.Modules.SMS_v1.ServiceLayer.SMSService
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using UserDirectory_v1.ServiceCommon;
    using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;

    [ServiceContract(Name = "SMSService", Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public interface ISMSService
    {
        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        SMSSettings GetSettings();

        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        void StoreSettings(SMSSettings settings);

        /// <summary>
        /// The result holds one SMSQueueId for each message the implementation queues.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        System.Collections.Generic.List<SMSQueueId> SendSMS(System.Collections.Generic.List<SMSMessage> smsMessages);

        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        List<SMSMessage> GetSMSQueue();

        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        List<LoggedSMSMessage> GetSMSLog();

        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        List<SMSTemplate> GetSmsTemplates();

        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        int StoreSmsTemplate(SMSTemplate smsTemplate);

        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        void RemoveSmsTemplates(List<int> templateIds);

        /// <summary>
        /// Unlike the queue and template operations, this carries only the message and no
        /// caller-specific parameter.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultDetail), Namespace = "http://www.galbemex.com/samhandling/")]
        void TestSMS(SMSMessage message);
    }
}
