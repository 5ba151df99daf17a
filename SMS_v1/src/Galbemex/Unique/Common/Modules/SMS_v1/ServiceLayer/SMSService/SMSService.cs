/*
 * Implements ISMSService by forwarding each operation to the SMSBL business layer, reached through
 * the BL member of ServiceBase. Queue, log, send and template calls pass the caller's
 * User.UserGuid so the business layer scopes them to that user. GetSettings, StoreSettings and
 * TestSMS pass no user. Each call gets a new service instance, so no state lives on the instance
 * between requests.
 */
namespace Galbemex.Unique.Common.Modules.SMS_v1.ServiceLayer.SMSService
{
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Resources;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using SMSBLClasses;
    using UserDirectory_v1.ServiceCommon;

    /// <summary>
    /// ErrorHandler processes faults, and IncludeExceptionDetailInFaults is false, so exception
    /// details are not put into the faults sent to clients.
    /// </summary>
    [ErrorBehavior(typeof(ErrorHandler))]
    [OperationInvoker]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(
        InstanceContextMode = InstanceContextMode.PerCall,
        UseSynchronizationContext = true,
        IncludeExceptionDetailInFaults = false,
        Namespace = "http://www.galbemex.com/samhandling/sms/")]
    public class SMSService : ServiceBase<SMSBL.SMSBL>, ISMSService
    {
        public SMSSettings GetSettings()
        {
            return BL.GetSettings();
        }

        public void StoreSettings(SMSSettings settings)
        {
            BL.StoreSettings(settings);
        }

        public List<SMSQueueId> SendSMS(List<SMSBLClasses.SMSMessage> smsMessages)
        {
            List<int> queueIDs = BL.AddSMSQueue(User.UserGuid, smsMessages);

            List<SMSQueueId> queueIds = new List<SMSQueueId>();
            // Each returned int is wrapped in its own SMSQueueId, keeping the business layer's
            // order; an empty id list yields an empty result.
            foreach (int id in queueIDs)
            {
                queueIds.Add(new SMSQueueId() { QueueId = id });
            }

            return queueIds;
        }

        public List<SMSMessage> GetSMSQueue()
        {
            return BL.GetSMSQueue(User.UserGuid);
        }

        public List<LoggedSMSMessage> GetSMSLog()
        {
            return BL.GetSMSLog(User.UserGuid);
        }

        public List<SMSTemplate> GetSmsTemplates()
        {
            return BL.GetSMSTemplates(User.UserGuid);
        }

        public int StoreSmsTemplate(SMSTemplate smsTemplate)
        {
            return BL.StoreSMSTemplate(User.UserGuid, smsTemplate);
        }

        public void RemoveSmsTemplates(List<int> templateIds)
        {
            BL.RemoveSMSTemplates(User.UserGuid, templateIds);
        }

        public void TestSMS(SMSMessage message)
        {
            // The message goes to the business layer without the caller's user guid, unlike
            // SendSMS.
            BL.TestSMS(message);
        }
    }
}
