using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Reflection;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;

namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSDA
{
    /// <summary>
    /// Data access for the SMS module. Every public method reloads the data context and then runs
    /// its work inside a ReadCommitted transaction scope, so that one call's writes are committed
    /// or discarded together.
    /// </summary>
    public class SMSDataLayer : DataLayerBase<SMSDataContext>
    {
        public override string RequiredModuleVersion
        {
            get { return "0.0.4"; }
        }

        public override string ModuleName
        {
            get { return "SMS"; }
        }

        public override string ModulePrefix
        {
            get { return "xSMS_"; }
        }

        public override Assembly DbScriptAssembly
        {
            get { return null; }
        }

        public SMSDataLayer(string connectionString) : base(connectionString) { }

        /// <summary>
        /// Store an sms settings object in the database. It is not possible to create a new sms settings
        /// since only one can exist in the databse. Use this method to update the existing settings.
        /// </summary>
        /// <param name="settings">The settings to store.</param>
        public void StoreSettings(SMSSettings settings)
        {
            // The context is reloaded so that entities cached by an earlier call are not reused
            // within this transaction.
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                StoreSettingsImpl(settings);

                transactionScope.Complete();
            }
        }

        private void StoreSettingsImpl(SMSSettings settings)
        {
            // Delete all existing settings (SMSProvider)
            IQueryable<xSMS_provider> dalSMSProvider = from a in DC.xSMS_providers select a;
            // Deleting every provider row first keeps a single provider row in the table. The
            // delete is only queued here and is sent together with the insert in one SubmitChanges
            // call.
            DC.xSMS_providers.DeleteAllOnSubmit(dalSMSProvider);

            // Save the provider
            xSMS_provider dalSMSProviderNew = new xSMS_provider();
            // The provider name is written before the switch below checks it. An unknown name
            // throws before SubmitChanges, so nothing queued here reaches the database.
            xSMS_provider.ToDAL(settings.Provider, dalSMSProviderNew);
            DC.xSMS_providers.InsertOnSubmit(dalSMSProviderNew);

            // Save settings for the current provider
            switch (settings.Provider.ToLower())
            {
                // The comparison is made on the lower-cased name, so any casing of the provider
                // name selects this branch.
                case "smslink":
                    StoreSMSLinkSettings(settings.SMSLinkSettings);
                    break;

                default:
                    // Because the exception is thrown inside the transaction scope, Complete is
                    // never called and the scope rolls back when it is disposed.
                    throw new Exception(string.Format("Unable to store sms settings. Unknown provider ({0}).", settings.Provider));
            }

            // When all new settings is saved we can commit them
            DC.SubmitChanges();
        }

        private void StoreSMSLinkSettings(SMSLinkSettings smsLinkSettings)
        {
            // Delete all existing settings (SMSLink)
            IQueryable<xSMS_smslink_setting> dalSMSLinkSetting = from a in DC.xSMS_smslink_settings select a;
            // All SMSLink rows are replaced, so only one SMSLink settings row is left. The change
            // is only queued here, and the caller submits it.
            DC.xSMS_smslink_settings.DeleteAllOnSubmit(dalSMSLinkSetting);

            // Create a new setting
            xSMS_smslink_setting dalSMSLinkSetting2 = new xSMS_smslink_setting();
            xSMS_smslink_setting.ToDAL(smsLinkSettings, dalSMSLinkSetting2);
            DC.xSMS_smslink_settings.InsertOnSubmit(dalSMSLinkSetting2);
        }

        /// <summary>
        /// Retrieves settings for the sms module.
        /// </summary>
        /// <returns>The SMSSettings object populated with the current SMS settings.</returns>
        public SMSSettings GetSettings()
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                SMSSettings settings = GetSettingsImpl();
                transactionScope.Complete();
                return settings;
            }
        }

        private SMSSettings GetSettingsImpl()
        {
            // Retrieve the active provider
            xSMS_provider dalSMSProvider = DC.xSMS_providers.Where(a => a.provider_id == 1).FirstOrDefault();

            // When no settings have been stored, this returns null rather than an empty settings
            // object, so callers must check for null.
            if (dalSMSProvider == null)
                return null;

            SMSSettings settings = new SMSSettings();
            // The name is kept exactly as stored. Only the switch below lower-cases it.
            settings.Provider = dalSMSProvider.provider_name;

            // Retrieve settings for the current provider
            switch (dalSMSProvider.provider_name.ToLower())
            {
                case "smslink":
                    settings.SMSLinkSettings = GetSMSLinkSettings();
                    break;

                default:
                    // A provider name in the database that this code cannot read throws here
                    // instead of returning partial settings.
                    throw new Exception(string.Format("Unable to get sms settings. Unknown provider used in database({0}).", dalSMSProvider.provider_name));
            }


            return settings;
        }

        private SMSLinkSettings GetSMSLinkSettings()
        {
            xSMS_smslink_setting dalSMSLinkSetting = DC.xSMS_smslink_settings.Where(a => a.smslink_setting_id == 1).FirstOrDefault();

            // A provider row with no matching SMSLink row gives settings whose SMSLinkSettings is
            // null.
            if (dalSMSLinkSetting == null)
                return null;

            SMSLinkSettings settings = new SMSLinkSettings();
            xSMS_smslink_setting.ToBL(dalSMSLinkSetting, settings);

            return settings;
        }

        /// <summary>
        /// Add an sms message to the sms queue. Only basic information is saved in this table, since the
        /// main purpose of the queue is just to send them.
        /// </summary>
        /// <param name="blSMSMessage">The message to add to the queue.</param>
        /// <returns>The queue id</returns>
        public int AddSMSQueue(SMSMessage blSMSMessage)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                int queueId = AddSMSQueueImpl(blSMSMessage);
                transactionScope.Complete();
                return queueId;
            }
        }

        private int AddSMSQueueImpl(SMSMessage blSMSMessage)
        {
            // Add the message to the queue
            xSMS_queue dalSMSQueue = new xSMS_queue();
            xSMS_queue.ToDL(blSMSMessage, dalSMSQueue);
            // The insert time is the local server time taken when the message is queued, not a UTC
            // value.
            dalSMSQueue.insert_time = DateTime.Now;

            // Save it
            DC.xSMS_queues.InsertOnSubmit(dalSMSQueue);
            // The message is submitted here so that the database-generated queue_id is filled in
            // before it is returned.
            DC.SubmitChanges();

            // This id is what RemoveSMSFromQueue expects once the message has been sent.
            return dalSMSQueue.queue_id;
        }

        /// <summary>
        /// Get sms messages from the sms queue. Only basic information is retrieved, since this is the
        /// points of the queue.
        /// </summary>
        /// <param name="ownerGuid">The owner whose queued messages are retrieved. If null, an empty list is returned.</param>
        /// <returns>A list of queued messages.</returns>
        public List<SMSMessage> GetSMSQueue(string ownerGuid)
        {
            // A null owner returns an empty list here, so a null owner can never reach
            // GetSMSQueueImpl and fetch every owner's queue. GetSMSQueueAllUsers is the only path
            // that passes null.
            if(ownerGuid == null)
                return new List<SMSMessage>();

            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                List<SMSMessage> blSMSMessageList = GetSMSQueueImpl(ownerGuid);
                transactionScope.Complete();
                return blSMSMessageList;
            }
        }

        /// <summary>
        /// This returns the queued messages of every owner, by passing null as the owner filter.
        /// </summary>
        public List<SMSMessage> GetSMSQueueAllUsers()
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                List<SMSMessage> blSMSMessageList = GetSMSQueueImpl(null);
                transactionScope.Complete();
                return blSMSMessageList;
            }
        }

        private List<SMSMessage> GetSMSQueueImpl(string ownerGuid)
        {
            IQueryable<xSMS_queue> dalSMSQueue = from a in DC.xSMS_queues select a;

            // Null means no owner filter at all. It does not mean rows whose owner is null.
            if (ownerGuid != null)
                dalSMSQueue = dalSMSQueue.Where(a => a.owner_guid == ownerGuid);
            
            List<SMSMessage> blSMSMessageList = new List<SMSMessage>();

            // The query runs when this loop starts, so the rows are read while the transaction is
            // still open.
            foreach (xSMS_queue dalSMSQueue2 in dalSMSQueue)
            {
                SMSMessage blSMSMessage = new SMSMessage();
                xSMS_queue.ToBL(dalSMSQueue2, blSMSMessage);
                blSMSMessageList.Add(blSMSMessage);
            }

            return blSMSMessageList;
        }

        /// <summary>
        /// Remove an sms message from the queue.
        /// </summary>
        /// <param name="queueId">The id of the queue message to remove.</param>
        public void RemoveSMSFromQueue(int queueId)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                RemoveSMSFromQueueImpl(queueId);
                transactionScope.Complete();
            }
        }

        private void RemoveSMSFromQueueImpl(int queueId)
        {
            // Retrieve the message in the queue
            xSMS_queue dalSMSQueue = DC.xSMS_queues.Where(a => a.queue_id == queueId).FirstOrDefault();

            // An id that is missing or already removed is ignored, so removing the same message
            // twice does not fail.
            if (dalSMSQueue == null)
                return;

            // Delete the message
            DC.xSMS_queues.DeleteOnSubmit(dalSMSQueue);
            DC.SubmitChanges();

        }

        /// <summary>
        /// Add a log entry for each sms that has been sent.
        /// </summary>
        /// <param name="blLoggedSMSList">All pieces of information needed to save the "sent" log can be found in the logged messages.</param>
        public void AddSMSLog(List<LoggedSMSMessage> blLoggedSMSList)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                AddSMSLogImpl(blLoggedSMSList);
                transactionScope.Complete();
            }
        }

        private void AddSMSLogImpl(List<LoggedSMSMessage> blLoggedSMSList)
        {
            // All entries share one SubmitChanges call, so either the whole list is logged or none
            // of it is. An empty list inserts nothing.
            foreach (LoggedSMSMessage blLoggedSMS in blLoggedSMSList)
            {
                xSMS_log dalSMSLog = new xSMS_log();
                xSMS_log.ToDL(blLoggedSMS, dalSMSLog);
                // The logged time is set here from the local clock. Any time carried by the
                // message objects is replaced.
                dalSMSLog.logged_time = DateTime.Now;
                DC.xSMS_logs.InsertOnSubmit(dalSMSLog);
            }

            DC.SubmitChanges();
        }

        /// <summary>
        /// Update the log with a new status for an specified sms message.
        /// </summary>
        /// <param name="providerRef">The provider reference that identifies the sms.</param>
        /// <param name="status">An enumeration describing the status of the sms.</param>
        /// <param name="statusTime">The datetime for when the status was reported.</param>
        public void UpdateSMSStatus(string providerRef, enumSMSStatus status, DateTime statusTime)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                UpdateSMSStatusImpl(providerRef, status, statusTime);
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Only the first log row with this provider reference is updated. Other rows with the same
        /// reference keep their old status.
        /// </summary>
        private void UpdateSMSStatusImpl(string providerRef, enumSMSStatus status, DateTime statusTime)
        {
            // Retrieve the log corresponding to the provider ref
            xSMS_log dalSMSLog = (from a in DC.xSMS_logs where a.provider_ref == providerRef select a).FirstOrDefault();

            // A status report for an unknown reference is ignored without an error.
            if (dalSMSLog == null)
                return;

            // Update the status
            dalSMSLog.provider_status = status.ToString();
            dalSMSLog.provider_status_time = statusTime;

            DC.SubmitChanges();
        }
        
        /// <summary>
        /// Get the sms message log.
        /// </summary>
        /// <param name="ownerGuid">The owner whose log entries are retrieved.</param>
        /// <returns>A list of log entries.</returns>
        public List<LoggedSMSMessage> GetSMSLog(string ownerGuid)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                List<LoggedSMSMessage> blSMSMessageList = GetSMSLogImpl(ownerGuid);
                transactionScope.Complete();
                return blSMSMessageList;
            }
        }

        private List<LoggedSMSMessage> GetSMSLogImpl(string ownerGuid)
        {
            // Unlike GetSMSQueue, a null owner is not turned into an empty result here. It goes
            // straight into the query.
            IQueryable<xSMS_log> dalSMSLog = DC.xSMS_logs.Where(a => a.owner_guid == ownerGuid);

            List<LoggedSMSMessage> blSMSMessageList = new List<LoggedSMSMessage>();

            foreach (xSMS_log dalSMSLog2 in dalSMSLog)
            {
                LoggedSMSMessage blSMSMessage = new LoggedSMSMessage();
                xSMS_log.ToBL(dalSMSLog2, blSMSMessage);
                blSMSMessageList.Add(blSMSMessage);
            }

            return blSMSMessageList;
        }

        /// <summary>
        /// Retrieve a list of all SMS templates for the specified owner.
        /// </summary>
        /// <param name="ownerGuid">The object guid identifies the owner of the templates.</param>
        /// <returns>A list of templates.</returns>
        public List<SMSTemplate> GetSMSTemplates(string ownerGuid)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                List<SMSTemplate> blTemplateList = GetSMSTemplatesImpl(ownerGuid);
                transactionScope.Complete();
                return blTemplateList;
            }
        }

        private List<SMSTemplate> GetSMSTemplatesImpl(string ownerGuid)
        {
            IQueryable<xSMS_template> dalSMSTemplate = DC.xSMS_templates.Where(a => a.owner_guid == ownerGuid);

            List<SMSTemplate> blSMSTemplateList = new List<SMSTemplate>();

            foreach (xSMS_template dalSMSTemplate2 in dalSMSTemplate)
            {
                SMSTemplate blSMSTemplate = new SMSTemplate();
                xSMS_template.ToBL(dalSMSTemplate2, blSMSTemplate);
                blSMSTemplateList.Add(blSMSTemplate);
            }

            return blSMSTemplateList;
        }

        /// <summary>
        /// Store an sms template in the database. Use this method to create new or update an existing template.
        /// </summary>
        /// <param name="ownerGuid">The object guid identifies the owner of the template.</param>
        /// <param name="smsTemplate">The template to store.</param>
        /// <returns>The id for the stored template.</returns>
        public int StoreSMSTemplate(string ownerGuid, SMSTemplate smsTemplate)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                int templateId = StoreSMSTemplateImpl(ownerGuid, smsTemplate);
                transactionScope.Complete();
                return templateId;
            }
        }

        private int StoreSMSTemplateImpl(string ownerGuid, SMSTemplate smsTemplate)
        {
            xSMS_template dalSMSTemplate;

            // A TemplateId of 0 marks a new template. Any other value must match an existing row.
            if (smsTemplate.TemplateId == 0)
            {
                // Add a new record
                dalSMSTemplate = new xSMS_template();
                xSMS_template.ToDL(smsTemplate, dalSMSTemplate);
                // The owner is set only when the template is created. Updates never change it, and
                // the check below rejects a mismatched owner.
                dalSMSTemplate.owner_guid = ownerGuid;
                DC.xSMS_templates.InsertOnSubmit(dalSMSTemplate);
            }
            else
            {
                // Retrieve the existing record
                dalSMSTemplate = DC.xSMS_templates.Where(a => a.template_id == smsTemplate.TemplateId).FirstOrDefault();
                
                // An unknown non-zero id throws instead of quietly inserting a new template.
                if(dalSMSTemplate == null)
                    throw new System.Data.MissingPrimaryKeyException(string.Format("Missing sms template key ({0})", smsTemplate.TemplateId));

                // The ownership check runs before the mapping, so a wrong owner leaves the stored
                // row unchanged.
                if (dalSMSTemplate.owner_guid != ownerGuid)
                    throw new Exception(string.Format("Wrong owner specified when updating an existing sms template. Current owner guid ({0}). Owner guid specified in method call ({1}). It is not possible to change template owners.", dalSMSTemplate.owner_guid, ownerGuid));

                // Update the record
                xSMS_template.ToDL(smsTemplate, dalSMSTemplate);
            }

            DC.SubmitChanges();

            // After SubmitChanges, a newly inserted template holds its generated id. An updated
            // template returns the id it already had.
            return dalSMSTemplate.template_id;
        }

        /// <summary>
        /// Remove a template from the database.
        /// </summary>
        /// <param name="ownerGuid">The object guid identifies the owner of the template.</param>
        /// <param name="templateId">The id of the template to remove.</param>
        public void RemoveSMSTemplate(string ownerGuid, int templateId)
        {
            ReloadDataContext();
            using (TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                RemoveSMSTemplateImpl(ownerGuid, templateId);
                transactionScope.Complete();
            }
        }

        private void RemoveSMSTemplateImpl(string ownerGuid, int templateId)
        {
            // Retrieve the template
            xSMS_template dalSMSTemplate = DC.xSMS_templates.Where(a => a.template_id == templateId).FirstOrDefault();

            // Removing a template that does not exist is not an error. It returns before the owner
            // check.
            if (dalSMSTemplate == null)
                return;

            // A template that exists but belongs to another owner throws, so one owner cannot
            // delete another owner's template.
            if (dalSMSTemplate.owner_guid != ownerGuid)
                throw new Exception(string.Format("Wrong owner specified when removing a template. Folder owner guid ({0}). Owner guid specified in method call ({1}).", dalSMSTemplate.owner_guid, ownerGuid));

            // Delete the template
            DC.xSMS_templates.DeleteOnSubmit(dalSMSTemplate);
            DC.SubmitChanges();
        }
    }
}
