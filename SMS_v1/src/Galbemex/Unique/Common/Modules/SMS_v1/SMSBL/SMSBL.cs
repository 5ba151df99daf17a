using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSDA;
using System.IO;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses;
using Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookDA;


namespace Galbemex.Unique.Common.Modules.SMS_v1.SMSBL
{
    /// <summary>
    /// This is the business layer used for working with sms/mms stuff.
    /// </summary>
    public class SMSBL : Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer.BusinessLayerBase<SMSDA.SMSDataLayer>
    {
        #region Constructor(s)

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connectionString">The connection string to the database</param>
        public SMSBL(string connectionString)
            : base(connectionString)
        {
        }

        #endregion

        #region Settings

        /// <summary>
        /// Gets the sms settings.
        /// </summary>
        /// <returns></returns>
        public SMSSettings GetSettings()
        {
            return DL.GetSettings();
        }

        /// <summary>
        /// Stores the sms settings
        /// </summary>
        /// <param name="settings">The settings to store</param>
        public void StoreSettings(SMSSettings settings)
        {
            DL.StoreSettings(settings); 
        }

        #endregion

        #region Queue

        /// <summary>
        /// Adds a series of messages to the message queue to be sent later.
        /// </summary>
        /// <param name="ownerGuid">guid of the user who owns that messages</param>
        /// <param name="smsMessages">The messages to be stored in the queue</param>
        /// <returns>returns a list of the id's of the sms entries in the sms queue</returns>
        public List<int> AddSMSQueue(string ownerGuid,List<SMSBLClasses.SMSMessage> smsMessages)
        {
            List<int> ret = new List<int>();
            // ownerGuid overwrites the OwnerGuid already set on each message, so the objects
            // passed in are changed. The messages are stored one at a time with no transaction, so
            // a failure part way leaves the earlier ones queued. An empty list returns an empty
            // list.
            foreach(SMSMessage m in smsMessages)
            {
                m.OwnerGuid = ownerGuid;
                ret.Add(DL.AddSMSQueue(m));
            }
            return ret;
        }

        /// <summary>
        /// Returns all the messages stored for a user that has't been sent yet.
        /// </summary>
        /// <param name="userGuid">The user whos messages we should retrieve</param>
        /// <returns>A list of messages</returns>
        public List<SMSMessage> GetSMSQueue(string userGuid)
        {
            return DL.GetSMSQueue(userGuid);
        }

        /// <summary>
        /// Returns all the messages stored for all users that has't been sent yet.
        /// </summary>
        /// <returns></returns>
        public List<SMSMessage> GetSMSQueueAllUsers()
        {
            return DL.GetSMSQueueAllUsers();
        }


        /// <summary>
        /// Removes a message from the queue.
        /// </summary>
        /// <param name="queueId">The id of the queue entry</param>
        public void RemoveSMSFromQueue(int queueId)
        {
            DL.RemoveSMSFromQueue(queueId);
        }


        #endregion

        #region Log

        /// <summary>
        /// Adds a message to the sms log.
        /// </summary>
        /// <param name="blLoggedSMS"></param>
        public void AddSMSLog(List<LoggedSMSMessage> blLoggedSMS)
        {
            DL.AddSMSLog(blLoggedSMS);
        }

        /// <summary>
        /// Gets all the log entries for a specific user.
        /// </summary>
        /// <param name="userGuid">the guid of the user to get the log records for</param>
        /// <returns></returns>
        public List<LoggedSMSMessage> GetSMSLog(string userGuid)
        {
            return DL.GetSMSLog(userGuid);
        }

        /// <summary>
        /// Updates a sms message with the provider and status. This is used for updating the delivery status.
        /// A sms message can also be updated multiple times as the status is changed.
        /// 
        /// If that happens each time this method is called a new record will be stored for the status change and the
        /// status of previous update for the message will have ReplacedWithNewerStatus = true, and the latest status will
        /// have ReplacedWithNewerStatus = false.
        /// </summary>
        /// <param name="providerRef">i.e. Sms link outgoing id</param>
        /// <param name="status">The status to update the given message with</param>
        /// <param name="statusTime">the time the update happend</param>
        public void UpdateSMSStatus(string providerRef, enumSMSStatus status,DateTime statusTime)
        {
            DL.UpdateSMSStatus(providerRef, status,statusTime);
        }

        #endregion

        #region Contacts


        /// <summary>
        /// Gets the contacts for a specific owner e.g. a user.
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the contacts</param>
        /// <returns></returns>
        public List<SMSContactBase> GetSMSContacts(string ownerGuid)
        {
            using (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook addressBook = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook(ConnectionString))
            {
                List<SMSContactBase> ret = new List<SMSContactBase>();
                // Get the SMS path
                List<Contact> contacts = addressBook.GetContacts(ownerGuid,(int)Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.enumContactPersonType.SMS);
                foreach (Contact c in contacts)
                {
                    // The owner's own address book entry is skipped, so users never appear in
                    // their own contact list.
                    if (c.ContactGuid != ownerGuid)
                    {
                        SMSContact cont = new SMSContact();
                        SMSContact.FromAddressBook(c, cont);
                        ret.Add(cont);
                    }
                }

                // Read-only SMS contacts are added after the editable ones, so they always come
                // last in the returned list.
                contacts = addressBook.GetContacts(ownerGuid, (int)Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.enumContactPersonType.ReadOnlySMS);
                foreach (Contact c in contacts)
                {
                    if (c.ContactGuid != ownerGuid)
                    {
                        SMSReadOnlyContact cont = new SMSReadOnlyContact();
                        SMSReadOnlyContact.FromAddressBook(c, cont);
                        ret.Add(cont);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Creates a sms contact
        /// </summary>
        /// <param name="userGuid">the guid of the user that owns the contact</param>
        /// <param name="smsContact">The info about the sms contact</param>
        /// <returns>The guid of the created contact</returns>
        public string CreateSMSContact(string userGuid, SMSContact smsContact)
        {
            // A caller may supply its own ContactGuid; a new one is generated only when it is
            // null. An empty string is kept as given.
            if (smsContact.ContactGuid == null)
            {
                smsContact.ContactGuid = Guid.NewGuid().ToString();
            }


            Contact c = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Contact();
            Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSContact.ToAddressBook(smsContact, c);

            using (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook addressBook = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook(ConnectionString))
            {
                addressBook.StoreContact(userGuid, c);
            }
            return smsContact.ContactGuid;
        }

        /// <summary>
        /// Updates a sms contact
        /// </summary>
        /// <param name="userGuid">the guid of the user that owns the contact</param>
        /// <param name="smsContact">The info about the sms contact</param>
        public void UpdateSMSContact(string userGuid, SMSContact smsContact)
        {
            // Check that the contact already exist
            using (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook addressBook = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook(ConnectionString))
            {
                // The contact must already exist and belong to userGuid, otherwise the method
                // throws before anything is stored.
                Contact con = addressBook.GetContactFromContactGuid(smsContact.ContactGuid);
                if (con == null)
                {
                    throw new Exception(string.Format("Unable to update sms contact. No sms contact with contact guid ({0}) exists.", smsContact.ContactGuid));
                }
                if (con.OwnerGuid != userGuid)
                {
                    throw new Exception(string.Format("Wrong owner specified when updating an existing contact. Current owner guid ({0}). Owner guid specified in method call ({1}). ", con.OwnerGuid, userGuid));
                }

                // A fresh Contact is filled from smsContact, and only ContactId is carried over so
                // that StoreContact updates the existing row. Other stored fields that
                // ToAddressBook does not set are not copied from the old record.
                Contact c2 = new Contact();
                c2.ContactId = con.ContactId;
                Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSContact.ToAddressBook(smsContact, c2);
                addressBook.StoreContact(userGuid, c2);
            }
        }

        /// <summary>
        /// Removes a sms contact.
        /// </summary>
        /// <param name="userGuid">The guid of the user that owns the contact</param>
        /// <param name="smsContactGuid">The contact guid of the contact to remove</param>
        public void RemoveSMSContact(string userGuid, string smsContactGuid)
        {
            using (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook addressBook = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook(ConnectionString))
            {
                // Unlike UpdateSMSContact, there is no null check here, so an unknown guid fails
                // on the owner comparison instead of giving a clear message.
                Contact con = addressBook.GetContactFromContactGuid(smsContactGuid);
                if (con.OwnerGuid != userGuid)
                {
                    throw new Exception(string.Format("Wrong owner specified when removing an existing contact. Current owner guid ({0}). Owner guid specified in method call ({1}). ",con.OwnerGuid,userGuid));
                }

                addressBook.RemoveContact(con.ContactGuid);
            }
        }
        #endregion

        #region Templates
        /// <summary>
        /// Gets the templates for a specific user.
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the templates</param>
        /// <returns></returns>
        public List<SMSTemplate> GetSMSTemplates(string ownerGuid)
        {
            return DL.GetSMSTemplates(ownerGuid);
        }

        /// <summary>
        /// Creates or updates a user defined template (depending on the smsTemplate.TemplateId)
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the templates</param>
        /// <param name="smsTemplate">the template to store</param>
        public int StoreSMSTemplate(string ownerGuid, SMSTemplate smsTemplate)
        {
            return DL.StoreSMSTemplate(ownerGuid, smsTemplate);
        }

        /// <summary>
        /// Remove templates
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the templates</param>
        /// <param name="templateIds">the id's of the templates to remove</param>
        public void RemoveSMSTemplates(string ownerGuid, List<int> templateIds)
        {
            // Templates are removed one by one without a transaction, so a failure stops the loop
            // and leaves the earlier removals in place.
            foreach (int templateId in templateIds)
            {
                RemoveSMSTemplate(ownerGuid, templateId);
            }
        }

        /// <summary>
        /// Remove a Template
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the templates</param>
        /// <param name="templateId">the id of the template to remove</param>
        public void RemoveSMSTemplate(string ownerGuid, int templateId)
        {
            DL.RemoveSMSTemplate(ownerGuid,templateId);
        }
        #endregion

        #region Groups


        /// <summary>
        /// Gets a list of sms groups owned by a given user.
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the groups</param>
        /// <returns></returns>
        public List<SMSGroup> GetSMSGroups(string ownerGuid)
        {
            using (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook addressBook = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook(ConnectionString))
            {
                List<SMSGroup> ret = new List<SMSGroup>();
                // Get the SMS path
                List<Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Group> groups = addressBook.GetGroups(ownerGuid, (int)Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.enumGroupType.SMS);

                foreach (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBLClasses.Group g in groups)
                {
                    SMSGroup outGroup = new SMSGroup();
                    // Members are loaded with a separate call for each group, so the number of
                    // database calls grows with the number of groups.
                    SMSGroup.FromAddressBook(g, outGroup, addressBook.GetContactsInGroup(g.GroupId,null));
                    ret.Add(outGroup);
                }
                return ret;
            }
        }

        /// <summary>
        /// Inserts or updates a sms group with contact.. Use the GroupId field to determine if the object should be created or updated.
        /// When the group is new the SMSGroup object in the list sent to the function, will be updated with the new id.
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the groups</param>
        /// <param name="smsGroup">The group to be stored</param>
        /// <returns>The id of the group</returns>
        public int StoreSMSGroup(string ownerGuid, SMSGroup smsGroup)
        {
            // The group header, the removal of old members and the adding of new members run in
            // one ReadCommitted transaction, so a failure part way leaves the stored group
            // unchanged rather than emptied. Complete is only reached when StoreSMSGroupImpl
            // returns without throwing.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
            {
                int ret = StoreSMSGroupImpl(ownerGuid,smsGroup);           
                scope.Complete();
                return ret;
            }
        }

        /// <summary>
        /// Inserts or updates a sms group with contact.
        /// This will first remove all contact in the group in the database 
        /// then add the contact in the group object to the group recreate all contacts (if any)
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the groups</param>
        /// <param name="smsGroup">The group to be stored</param>
        /// <returns>The id of the group</returns>
        private int StoreSMSGroupImpl(string ownerGuid, SMSGroup smsGroup)
        {
            using (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook addressBook = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook(ConnectionString))
            {
                // A GroupId of 0 means a new group, so there is no owner to check and no old
                // membership to clear. Any other id must already belong to ownerGuid, otherwise
                // the call throws before anything is changed.
                if (smsGroup.GroupId != 0)
                {
                    string groupOwner = addressBook.GetGroupOwner(smsGroup.GroupId);
                    if (groupOwner != ownerGuid)
                    {
                        throw new Exception(string.Format("Wrong owner specified when storing a group. Current owner guid ({0}). Owner guid specified in method call ({1}). ", groupOwner, ownerGuid));
                    }

                    // Membership is replaced rather than merged: every current member is removed
                    // first and then smsGroup.Members is added again. If Members is empty the
                    // group ends up with no contacts.
                    List<Contact> contactsInGroup = addressBook.GetContactsInGroup(smsGroup.GroupId, null);
                    foreach (Contact c in contactsInGroup)
                    {
                        addressBook.RemoveContactFromGroup(smsGroup.GroupId, c.ContactId);
                    }
                }

                Group addressGroup = new Group();
                SMSGroup.ToAddressBook(smsGroup, addressGroup);
                // StoreGroup returns the id for both insert and update, and it must be written
                // back before the loop below because members are added by that id. smsGroup itself
                // keeps its old GroupId; only the return value carries a new id.
                addressGroup.GroupId = addressBook.StoreGroup(ownerGuid, addressGroup);

                // Add contacts to group
                foreach (SMSContactBase c in smsGroup.Members)
                {
                    addressBook.AddContactToGroup(addressGroup.GroupId, c.ContactGuid);
                }

                return addressGroup.GroupId;
            }
        }


        /// <summary>
        /// Removes a sms group.
        /// </summary>
        /// <param name="ownerGuid">the guid of the user that owns the groups</param>
        /// <param name="groupId">the id of the sms group to be removed</param>
        public void RemoveSMSGroup(string ownerGuid, int groupId)
        {
            using (Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook addressBook = new Galbemex.Unique.Common.Modules.AddressBook_v1.AddressBookBL.AddressBook(ConnectionString))
            {
                // Only the owner may remove a group; a mismatch throws before RemoveGroup is
                // called.
                string groupOwner = addressBook.GetGroupOwner(groupId);
                if(groupOwner != ownerGuid)
                {
                    throw new Exception(string.Format("Wrong owner specified when removing a group. Current owner guid ({0}). Owner guid specified in method call ({1}). ", groupOwner, ownerGuid));
                }

                addressBook.RemoveGroup(groupId);
            }
        }




        #endregion

        #region Transmitters


        /// <summary>
        /// Test if an sms message can be sent succesully using the current sms settings.
        /// A test message will be sent to the recivers mobile number with the message content.
        /// </summary>
        /// <param name="message"></param>
        public void TestSMS(SMSMessage message)
        {
            // TestSMS sends a real message through the configured provider and returns nothing;
            // the result is not written to the log.
            SMSSettings settings = GetSettings();
            SendSMS(settings, message);
        }


        /// <summary>
        /// Gets sms receits from the remote sms provider.
        /// </summary>
        /// <param name="settings">the settings to use to connect to the sms provider</param>
        public void GetSMSReceipts(SMSSettings settings)
        {
            // The provider name is matched case-insensitively, so values such as "SMSLink" are
            // accepted. A null Provider throws a NullReferenceException here.
            switch(settings.Provider.ToLower())
            {
                case "smslink":
                    GetSMSReceiptsWithSMSLink(settings.SMSLinkSettings);
                    return;
                default:
                    throw new Exception(string.Format("Unable to send SMS message. Unknown provider type ({0})", settings.Provider));
            }
        }


        /// <summary>
        /// Gets new sms receipts from the SMSLink webservice services and updates the
        /// sms log.
        /// </summary>
        /// <param name="settings"></param>
        private void GetSMSReceiptsWithSMSLink(SMSLinkSettings settings)
        {
            SMSLinkHandler smsLinkHandler = new SMSLinkHandler(settings);
            List<MessageInfoSMSLink> receipts;
            // Get the recepits
            try
            {
                // If fetching receipts fails, nothing is updated and the method returns after
                // logging; the exception is not passed to the caller.
                receipts = smsLinkHandler.GetNewReceipts();
            }
            catch (Exception e)
            {
                Log.Error("Caught exception while trying to get sms receipts.",e);
                return;
            }

            // Store the recepit
            foreach (MessageInfoSMSLink receipt in receipts)
            {
                try
                {
                    // Each receipt gets its own transaction, so one failing receipt is logged and
                    // skipped without rolling back the others. The receipt is accepted at the
                    // gateway only after the log update, so if the update throws the receipt is
                    // not accepted.
                    using(TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadCommitted }))
                    {
                        Log.Info(string.Format("Got receipt for sms id ({0}), receipt status ({1}).",receipt.SMSOutgoingId,receipt.Status),null);
                        // A receipt with no StatusTime is stamped with the local time of
                        // processing.
                        UpdateSMSStatus(receipt.SMSOutgoingId.ToString(),receipt.Status,receipt.StatusTime != null ? receipt.StatusTime.GetValueOrDefault() : DateTime.Now);
                        // AcceptReceipt is a remote call and is not undone if the transaction
                        // later fails to commit.
                        smsLinkHandler.AcceptReceipt(receipt.SMSOutgoingId);
                        scope.Complete();
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Caught exception while trying to register a received receipt.", e);
                }
            }
        }

        /// <summary>
        /// Sends an sms message (queues a message for sekding).
        /// If there are more than one reciver for a message, each receiver will get invidual messages
        /// that must be stored in the sms log.
        /// </summary>
        /// <param name="settings">the settings to use of connecting to an sms action provider</param>
        /// <param name="smsMessage">The message to send</param>
        /// <returns></returns>
        public static List<LoggedSMSMessage> SendSMS(SMSSettings settings, SMSMessage smsMessage)
        {
            List<LoggedSMSMessage> ret;
            switch (settings.Provider.ToLower())
            {
                case "smslink":
                    ret = SendWithSMSLink(settings.SMSLinkSettings, smsMessage);
                    break;
                default:
                    throw new Exception(string.Format("Unable to send SMS message. Unknown provider type ({0})",settings.Provider));
            }
            return ret;
        }


        /// <summary>
        /// Uses an sms link gateway to send a message.
        /// Each receiver will get individual messages as each message will get a new destination nr (for statistical purposes).
        /// So an receiver sms message is retured for each nr/receiver.
        /// </summary>
        /// <param name="settings">the settings to use of connecting to an sms action provider</param>
        /// <param name="smsMessage">The message to send</param>
        /// <returns></returns>
        private static List<LoggedSMSMessage> SendWithSMSLink(SMSLinkSettings settings, SMSMessage smsMessage)
        {
            // Create sms handler
            SMSLinkHandler smsLinkHandler = new SMSLinkHandler(settings);

            // Create the xml file
            Guid requestGuid = Guid.NewGuid();
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.linkmessage msg = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.linkmessage(requestGuid);
            msg.header = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.Header();

            // A message without SendTime is sent at the current local time.
            DateTime sendTime = smsMessage.SendTime != null ? smsMessage.SendTime.GetValueOrDefault() : DateTime.Now;
            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.IMessageData msgData = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses.IMessageData(requestGuid,smsMessage.Sender,smsMessage.Recipient,sendTime,smsMessage.Message);
            msg.envelope.Add(msgData);
            MemoryStream mStream = msg.Serialize();


            List<LoggedSMSMessage> ret = new List<LoggedSMSMessage>();
            List<MessageInfoSMSLink> messageIds;
            try
            {
                // Send message and get returned messageId's
                messageIds = smsLinkHandler.SendMessage(ByteArrayStream.ReadFromStream(mStream));
            }
            catch (Exception e)
            {
                // Only TryAgainException is rethrown, so the caller can keep the message queued
                // and retry. Every other failure becomes a single log entry with status
                // FailedLocal and no provider reference, and is returned as a normal result.
                if (e is Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions.TryAgainException)
                {
                    throw; // Throw and try again later
                }
                else
                {
                    Log.Error("Caught an exception while sending the message to the SMSLink server. The exception indicates that we should not try to send the message again. Will remove the message from the queue and log it.", e);

                    // Log the message and remove it from the queue.
                    LoggedSMSMessage logSMS = new LoggedSMSMessage(smsMessage, null, "smslink", null);
                    logSMS.ProviderStatus = enumSMSStatus.FailedLocal.ToString();
                    logSMS.ProviderStatusMessage = e.ToString();
                    ret.Add(logSMS);
                    return ret;
                }
            }

            Log.Info(string.Format("Successfully sent message to the SMSLink server. Sender ({0}), recipient ({1}), send time ({2}), message ({3}). The message generated ({4}) sms message(s) on the SMSLink server.", smsMessage.Sender, smsMessage.Recipient, sendTime, smsMessage.Message, messageIds.Count), null);

            // for each returned value store them in the log
            foreach (MessageInfoSMSLink smsLinkMessage in messageIds)
            {
                Dictionary<string, string> providerSpecificMessageInfo = new Dictionary<string, string>();
                providerSpecificMessageInfo.Add("MessageHeaderRemoteId", smsLinkMessage.MessageHeaderRemoteId);
                providerSpecificMessageInfo.Add("MessageDataRemoteId", smsLinkMessage.MessageDataRemoteId);
                providerSpecificMessageInfo.Add("ReceiverTaxClass", smsLinkMessage.ReceiverTaxClass.ToString());
                providerSpecificMessageInfo.Add("SenderPrice", smsLinkMessage.SenderPrice.ToString());
                providerSpecificMessageInfo.Add("SMSDaemonId", smsLinkMessage.SMSDaemonId.ToString());
                providerSpecificMessageInfo.Add("SMSOutgoingId", smsLinkMessage.SMSOutgoingId.ToString());
                providerSpecificMessageInfo.Add("SMSLinkUserId", smsLinkMessage.SMSLinkUserId.ToString());

                // SMSOutgoingId is used as the provider reference, which is the same string the
                // receipt handler later passes to UpdateSMSStatus.
                LoggedSMSMessage logSMS = new LoggedSMSMessage(smsMessage, smsLinkMessage.SMSOutgoingId.ToString(), "smslink", providerSpecificMessageInfo);
                ret.Add(logSMS);
            }


            return ret;
        }

        #endregion
    }
}
