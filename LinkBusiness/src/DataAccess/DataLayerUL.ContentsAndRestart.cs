/*
 * Reads and changes stored messages for the data layer. It resolves a message master to one
 * concrete message, returns that message's process log, content bytes and attachment headers,
 * soft- or hard-deletes masters, and resets messages so processing starts again. Public methods
 * that take a master id first call getValidMessageId and then delegate to the overload or variant
 * that takes a message id. All queries run through the shared data context DC. getMessage and
 * getMessageMaster throw instead of returning null. Soft delete and restart work inside TX()
 * scopes and call SubmitChanges before Complete, while permanent delete opens a new scope for each
 * master.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
    {
        /// <summary>
        /// Chooses the message that stands for a master. It returns the first non-deleted message,
        /// in query order, that has no non-deleted child in its messages collection. If none
        /// qualifies, it falls back to the highest message_id of the master, and this fallback also
        /// counts deleted messages. It throws only when the master has no messages at all. Example:
        /// live message 5 has live child 7, and 7 has no children, so 7 is returned; if every
        /// message is deleted, the largest id wins.
        /// </summary>
        protected ULMessageId getValidMessageId(ULMessageMasterId messageMasterId)
        {
            //Get all messages with this mastermessageid
            var messages = DC.messages.Where(a => a.message_master_id == messageMasterId && a.is_deleted == false);
            foreach (var msg1 in messages)
            {
                //Find the first one without undeleted children
                var msg2 = msg1.messages.Where(
                    a => a.is_deleted == false
                ).FirstOrDefault();
                // A null here means every child of msg1 is deleted or it has none, so msg1 is a
                // live leaf.
                if (msg2 == null)
                {
                    return msg1.message_id;
                }
            }

            //Find the latest one, and return id for that one
            var msg3 = DC.messages.Where(
                a => a.message_master_id == messageMasterId
            ).OrderByDescending(a => a.message_id).FirstOrDefault();
            // Reached when no live leaf exists; this query drops the is_deleted filter on purpose
            // of picking any row for the master.
            if (msg3 != null)
            {
                return msg3.message_id;
            }

            throw new Exception(string.Format("Could not find a valid message for messageMasterId: {0}", messageMasterId));
        }

        /// <summary>
        /// Pages through all message logs newest first. position rows are skipped, and a limit of 0
        /// means no upper bound. Example: position 20, limit 10 returns the 21st to 30th logs by
        /// descending message_log_id.
        /// </summary>
        public List<ULMessageLog> getMessageLogs(int position, int limit)
        {
            var messages = from l in DC.message_logs
                           select l;
            // The ordering is applied before Skip so that pages are cut from a fixed order.
            messages = messages.OrderByDescending(l => l.message_log_id);
            messages = messages.Skip(position);
            if (limit != 0)
            {
                messages = messages.Take(limit);
            }

            List<ULMessageLog> theReturnList = new List<ULMessageLog>();
            // The composed query runs here, and each row is copied into a new ULMessageLog through
            // populateToUL.
            foreach (var msg in messages)
            {
                ULMessageLog theULMessageLog = new ULMessageLog();
                msg.populateToUL(theULMessageLog);
                theReturnList.Add(theULMessageLog);
            }
            return theReturnList;

        }

        /// <summary>
        /// Returns the process log of the message that getValidMessageId picks for the master.
        /// </summary>
        public List<ULMessageProcess> getMessageLog(ULMessageMasterId messageMasterId)
        {
            ULMessageId messageId = getValidMessageId(messageMasterId);
            return getMessageMultiLog(messageId);
        }



        /// <summary>
        /// Recurses into msg.message1 before adding anything, so the processes reached through
        /// message1 are added ahead of this message's own. Each process from MessageInfoProcess
        /// becomes one ULMessageProcess carrying its stage, status and converted log entries, plus
        /// the created and modified times of the owning message. IsFromPartner is true when the
        /// master's cache_box equals the Inbox value.
        /// </summary>
        static private void AddMessageProcessLog(message msg, ICollection<ULMessageProcess> theList)
        {
            if (msg.message1 != null)
            {
                AddMessageProcessLog(msg.message1, theList);
            }

            foreach (var mp in msg.MessageInfoProcess())
            {
                ULMessageProcess theProcess = new ULMessageProcess();
                theList.Add(theProcess);

                theProcess.LogEntries = new List<ULMessageLog>();
                theProcess.IsFromPartner = msg.message_master.cache_box == EnumSerializer<enumMessageBoxType>.convertEnum(
                    enumMessageBoxType.Inbox
                );
                theProcess.ProcessStage = EnumSerializer<enumProcessStage>.convertEnum(mp.process_stage);
                var logentries = Serializer.ConvertList<message_log, ULMessageLog>(mp.message_logs);
                theProcess.LogEntries.AddRange(logentries);
                theProcess.ProcessStatus = EnumSerializer<enumProcessStageStatus>.convertEnum(mp.process_status);
                theProcess.LastModified = msg.last_modified;
                theProcess.CreatedTime = msg.created_time;
            }
        }

        /// <summary>
        /// Collects the processes through the recursion and sorts them by stage, then by creation
        /// time. LINQ ordering is stable, so entries that tie on both keep their recursion order.
        /// </summary>
        public List<ULMessageProcess> getMessageMultiLog(ULMessageId messageId)
        {
            var msg = getMessage(messageId);

            var theList = new List<ULMessageProcess>();
            AddMessageProcessLog(msg, theList);
            return (
                from a in theList orderby a.ProcessStage, a.CreatedTime select a
            ).ToList();
        }





        /// <summary>
        /// Resolves the master to its valid message and returns that message's contents, with
        /// maximumSize passed through unchanged.
        /// </summary>
        public ULMessageContents getMessageContents(ULMessageMasterId messageMasterId, enumMessageContentType messageContentType, int maximumSize)
        {
            ULMessageId messageId = getValidMessageId(messageMasterId);
            return getMessageMultiContents(messageId, messageContentType, maximumSize);
        }

        /// <summary>
        /// Only checks that a store exists for the mapped stage. A message whose store lacks part 0
        /// still reports true here, although getMessageMultiContents returns null for it.
        /// </summary>
        public bool hasMessageContents(ULMessageMasterId messageMasterId, enumMessageContentType messageContentType)
        {
            ULMessageId messageId = getValidMessageId(messageMasterId);
            return getMessageMultiContentsHelper(messageId, messageContentType) != null;
        }

        /// <summary>
        /// Maps the content type and the box direction to the stage whose store holds the bytes.
        /// MessageContent gives MiddleDeenvelopedMessage for Inbox and InRawMessage otherwise.
        /// EnvelopedContent gives InRawMessage for Inbox and OutEnvelopedMessage otherwise. Any
        /// other type throws. The result of GetMessageStore may be null, and callers test for that.
        /// </summary>
        private message_has_message_store getMessageMultiContentsHelper(ULMessageId messageId, enumMessageContentType messageContentType)
        {
            
            var message = getMessage(messageId);

            int messageStage = 0;
            switch (messageContentType)
            {
                case enumMessageContentType.MessageContent: 
                    if (message.message_master.cache_box == EnumSerializer<enumMessageBoxType>.convertEnum(
                        enumMessageBoxType.Inbox
                    ))
                    {
                        messageStage = EnumSerializer<enumMessageStage>.convertEnum(enumMessageStage.MiddleDeenvelopedMessage);
                    }
                    else
                    {
                        messageStage = EnumSerializer<enumMessageStage>.convertEnum(enumMessageStage.InRawMessage);
                    }

                    break;
                case enumMessageContentType.EnvelopedContent:
                    if (message.message_master.cache_box == EnumSerializer<enumMessageBoxType>.convertEnum(
                        enumMessageBoxType.Inbox
                    ))
                    {
                        messageStage = EnumSerializer<enumMessageStage>.convertEnum(enumMessageStage.InRawMessage);
                    }
                    else
                    {
                        messageStage = EnumSerializer<enumMessageStage>.convertEnum(enumMessageStage.OutEnvelopedMessage);
                    }
                    break;
                default:
                    throw new Exception(string.Format("Unknown enum in messageContentType: {0}", messageContentType));

            }
            return GetMessageStore(message, messageStage);
          
        }


        /// <summary>
        /// Returns part 0 of the mapped store as bytes, together with the ids of all other parts.
        /// It returns null when no store or no part 0 exists. An administrator asking for
        /// MessageContent of a message whose integration they lack is refused if any user from
        /// GetUsers has that integration. If no user has it, the administrator may read the
        /// content. Enveloped content is not restricted this way.
        /// </summary>
        public ULMessageContents getMessageMultiContents(ULMessageId messageId, enumMessageContentType messageContentType, int maximumSize)
        {
            var messageStore = getMessageMultiContentsHelper(messageId,messageContentType);
            if (messageStore == null) return null;

            // Bruker admin som vil se på innhold
            if (UserLogin.User != null && UserLogin.User.IsAdministrator && messageContentType == enumMessageContentType.MessageContent)
            {
                var msg = getMessage(messageId);
                int? integrationId = msg.message_master.cache_integration_id;
                // The cast to int is reached only after the null check, and messages without an
                // integration id skip the admin check.
                if (integrationId != null && !UserLogin.User.IntegrationIds.Contains((int)integrationId))
                {
                    var users = GetUsers();
                    foreach (User user in users)
                    {
                        if (user.IntegrationIds.Contains((int)integrationId))
                        {
                            throw new ULCommunicationExceptionNonFatal("Administrators does not have access to message contents for this message when there are other users with access to this message");
                        }
                    }
                }
            }

            ULMessageContents theULMessageContents = new ULMessageContents();

            var message_store_id = messageStore.message_store.message_store_id;
            // Part number 0 holds the body returned as bytes; every other part is listed only by
            // id further down.
            var messagePart = DC.message_store_parts.Where(a => a.message_store_id == message_store_id && a.message_part_number == 0).FirstOrDefault();

            if (messagePart == null) return null;

            var stream = MessageStoreStreamReader.CreateMessageStoreStreamReader(DelegateGetNewDC, messagePart);
            //Do not expand a message larger than maximumSize
            if (maximumSize > 0 && stream.Length > maximumSize)
            {
                // A maximumSize of 0 or less turns the check off. Example: maximumSize 1000 and a
                // stream of 1500 bytes throws before anything is read.
                throw new ULCommunicationExceptionMessageTooBig(string.Format("Message is larger than {0} bytes. Will not display message", maximumSize));
            }

            var bytes = StreamHelper.ReadAll(stream);
            theULMessageContents.MessageContents = bytes;
            theULMessageContents.MessagePartsIds = new List<int>();
            // Only the ids of the non-zero parts are returned, not their bytes.
            var messageParts = DC.message_store_parts.Where(a => a.message_store_id == message_store_id && a.message_part_number != 0).Select(a => a.message_part_id);
            foreach (var messageId2 in messageParts)
            {
                theULMessageContents.MessagePartsIds.Add(messageId2);
            }
            return theULMessageContents;


        }

        /// <summary>
        /// Resolves the master to its valid message and returns the headers of its attachments.
        /// </summary>
        public List<ULMessageHeader> GetMessageAttachmentsList(ULMessageMasterId messageMasterId)
        {
            ULMessageId messageId = getValidMessageId(messageMasterId);
            return GetMessageAttachmentsList(messageId);
        }

        /// <summary>
        /// Takes the attachment links of the message, ordered by message_part_number, and skips
        /// links with a null message_id. It loads each linked message and returns the header of its
        /// master. Because getMessage throws, a link to a missing message fails the whole call.
        /// </summary>
        public List<ULMessageHeader> GetMessageAttachmentsList(ULMessageId messageId)
        {
            var message = getMessage(messageId);
            var attachments = (from a in message.MessageInfoLink()
                               where a.link_type == EnumSerializer<enumMessageInfoLinkType>.convertEnum(
                                  enumMessageInfoLinkType.LinkToAttachment
                               )
                               orderby a.message_part_number
                               select a.message_id
                               ).ToList();

            var returnList = new List<ULMessageHeader>();
            foreach (var attachment in attachments)
            {
                if (attachment != null)
                {
                    var msg = getMessage(attachment.Value);
                    var msgMaster = getMessageMaster(msg.message_master_id);
                    var theULMessageHeader = new ULMessageHeader();
                    msgMaster.populateToUL(theULMessageHeader);
                    returnList.Add(theULMessageHeader);
                }
            }
            return returnList;
        }


        /// <summary>
        /// Soft-deletes each master and marks every one of its messages deleted. Masters already
        /// deleted are skipped, so their is_deleted_time keeps the first value. Changes are
        /// submitted per master, but Complete runs only after the whole list. An unknown id throws
        /// before Complete.
        /// </summary>
        public void deleteMessage(IList<int> messageMasterIds)
        {
            using (var transactionScope = TX())
            {
                foreach (int messageMasterId in messageMasterIds)
                {
                    var messageMaster = getMessageMaster(messageMasterId);
                    if (!messageMaster.is_deleted)
                    {
                        messageMaster.is_deleted = true;
                        messageMaster.is_deleted_time = DateTime.Now;
                        foreach (var msg in messageMaster.messages)
                        {
                            msg.MarkDeleted();
                        }
                        DC.SubmitChanges();
                    }

                }

                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Each master gets its own RequiresNew scope at ReadCommitted, so masters handled before a
        /// failing one stay deleted. The files on disk are removed before the rows.
        /// </summary>
        public void deleteMessagePermanently(IList<int> messageMasterIds)
        {
            foreach (int messageMasterId in messageMasterIds)
            {
                using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted }))
                {
                    var messageMaster = getMessageMaster(messageMasterId);

                    DeleteDiskStore(messageMaster);

                    //SQL Stored procedures does not work well with GetTable().DeleteAllOnSubmit(GetTable().Where(i => i.serial == serial)), so we do this manually here, instead of a loop
                    DC.CommandTimeout = 180;
                    // The stores are deleted and submitted before the master row, so dependent
                    // rows go first. The 180 second timeout set above covers both submits.
                    DC.message_stores.DeleteAllOnSubmit(messageMaster.message_stores);
                    DC.SubmitChanges();

                    DC.message_masters.DeleteOnSubmit(messageMaster);
                    DC.SubmitChanges();

                    transactionScope.Complete();
                }
            }
        }

        /// <summary>
        /// Deletes the disk file of every part in every store of the master. Parts with an empty
        /// file name and files that no longer exist are skipped.
        /// </summary>
        private void DeleteDiskStore(message_master messageMaster)
        {
            foreach (var msgCache in messageMaster.message_stores)
            {
                foreach (var msgCacheStore in msgCache.message_store_parts)
                {
                    if (!string.IsNullOrEmpty(msgCacheStore.disk_store_filename))
                    {
                        var fileInfo = new FileInfo(msgCacheStore.disk_store_filename);
                        if (fileInfo.Exists)
                        {
                            fileInfo.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restarts the lowest-id non-deleted message of each master. Masters without a live
        /// message are skipped silently. restartMessageProcessing opens its own TX() inside this
        /// scope.
        /// </summary>
        public void restartMessageProcessingMaster(IList<int> messageMasterIds)
        {
            using (var transactionScope = TX())
            {
                foreach (int messageMasterId in messageMasterIds)
                {
                    var msg = (
                        from m in DC.messages
                        where m.message_master_id == messageMasterId && m.is_deleted == false
                        orderby m.message_id
                        select m
                    ).FirstOrDefault();

                    if (msg != null)
                    {
                        restartMessageProcessing(new List<int> { msg.message_id });
                    }


                }
                transactionScope.Complete();
            }
        }

        /// <summary>
        /// Restarts every message attached to msg. For each non-deleted MessageInfoLink entry it
        /// takes only the first link. If that link is an attachment link with an id that exists, it
        /// restarts that message. It then recurses into the non-deleted children, so attachments
        /// linked anywhere in the live subtree are restarted too.
        /// </summary>
        private void restartAttachments(message msg)
        {

            //Get all the attachments
            var attachments = (
                from a in msg.message_infos
                where a.message_info_type == EnumSerializer<enumMessageInfoSatelliteType>.convertEnum(
                    enumMessageInfoSatelliteType.MessageInfoLink
                ) && a.is_deleted == false
                select a
            );

            foreach (var attachment in attachments)
            {
                var messageInfoLink = (
                    from a in attachment.message_info_links
                    select a
                ).FirstOrDefault();
                if (messageInfoLink != null)
                {
                    if (messageInfoLink.link_type == EnumSerializer<enumMessageInfoLinkType>.convertEnum(
                        enumMessageInfoLinkType.LinkToAttachment
                    ))
                    {
                        // An id of 0 is treated like null and the link is ignored.
                        if (messageInfoLink.message_id != null && messageInfoLink.message_id != 0)
                        {
                            var id = (int)messageInfoLink.message_id;
                            var messageAttachment = (
                                from a in DC.messages
                                where a.message_id == id
                                select a
                            ).FirstOrDefault();

                            // A link whose message no longer exists is skipped here instead of
                            // throwing.
                            if (messageAttachment != null)
                            {
                                restartMessageProcessing(new List<int> { id });
                            }

                        }
                    }

                }


            }

            foreach (var msg3 in msg.messages)
            {
                if (msg3.is_deleted == false)
                {
                    restartAttachments(msg3);
                }
            }

        }


        /// <summary>
        /// Restarts the message that GetTopParentId returns for each id. Messages carrying any
        /// message_info of type 0 are rejected with an exception. The whole list shares one scope,
        /// so an exception on one id stops the loop before Complete.
        /// </summary>
        public void restartMessageProcessing(IList<int> messageIds)
        {
            using (var transactionScope = TX())
            {
                foreach (int messageId in messageIds)
                {
                    int messageId2 = GetTopParentId(messageId);
                    var msg = getMessage(messageId2);


                    var messageInfoProcess = (
                        from a in msg.message_infos
                        where a.message_info_type == 0
                        select a
                    ).FirstOrDefault();
                    if (messageInfoProcess != null)
                    {
                        throw new Exception("Cannot restart this message, it was inserted from an old version, please try to send the message again instead.");
                    }


                    // This runs before the children are marked deleted. restartAttachments only
                    // descends into non-deleted children, so attachments linked from children are
                    // still found here.
                    restartAttachments(msg);



                    foreach (var msg2 in msg.messages)
                    {
                        msg2.MarkDeletedTree();
                    }
                    msg.ClearExceptLocked();
                    // After the whole subtree below msg is marked deleted, the top message is the
                    // only leaf left, hence the count of 1.
                    msg.message_master.cache_leaf_count = 1;

                    // Processing is rewound to the first stage, and the error, attention, pause
                    // and sent markers are cleared so the message is picked up again.
                    msg.next_process_stage = msg.first_process_stage;
                    msg.date_next_process_stage_changed = DateTime.Now;
                    msg.is_attention_needed = false;
                    msg.is_error_occured = false;
                    msg.date_processing_paused_until = null;
                    msg.date_sent = null;
                    msg.last_modified = DateTime.Now;

                    msg.message_master.cache_attachment_count = 0;
                    msg.message_master.is_hidden = false;


                    // Records the restarted stage as NotStarted and unlocked, converting
                    // next_process_stage back to the enum.
                    setMessageProcessState(msg.message_id, EnumSerializer<enumProcessStage>.convertEnum(msg.next_process_stage), enumProcessStageStatus.NotStarted, false);

                    DC.SubmitChanges();
                    // The master status is updated after the changes of this message are
                    // submitted.
                    updateMessageMasterStatus(msg.message_master_id);
                }


                transactionScope.Complete();
            }
        }





        private message_master getMessageMaster(int messageMasterId)
        {
            return getMessageMaster(DC, messageMasterId);
        }
        /// <summary>
        /// Throws instead of returning null when no master has the id, so callers can use the
        /// result directly.
        /// </summary>
        private static message_master getMessageMaster(linqUniqueLinkDataContext dc, int messageMasterId)
        {
            var msg = dc.message_masters.Where(a => a.message_master_id == messageMasterId).FirstOrDefault();
            if (msg == null)
            {
                throw new Exception(string.Format("Lookup on message failed in getMessageMaster - messageMasterId: {0}", messageMasterId));
            }
            return msg;
        }


        /// <summary>
        /// Throws instead of returning null when no message has the id.
        /// </summary>
        private message getMessage(ULMessageId messageId)
        {
            var msg = DC.messages.Where<message>(a => a.message_id == messageId).FirstOrDefault();
            if (msg == null)
            {
                throw new Exception(string.Format("Lookup on message failed in getMessage - messageId: {0}", messageId));
            }
            return msg;
        }


        private message_process getMessageProcessCreate(ULMessageId messageId, enumProcessStage processStage, bool locked)
        {
            var msg = getMessage(messageId);
            return getMessageProcessCreate(msg, processStage, locked);
        }

        private message_process getMessageProcessCreate(message msg, enumProcessStage processStage, bool locked)
        {
            return getMessageProcessCreate(DC, msg, processStage, locked);
        }

        /// <summary>
        /// Get-or-create: returns the existing process of msg for the stage, or creates one through
        /// createMessageProcess. A process that already exists is returned as is, and locked is
        /// used only when a new one is created.
        /// </summary>
        private static message_process getMessageProcessCreate(DataContext dc, message msg, enumProcessStage processStage, bool locked)
        {
            var processStageInt = EnumSerializer<enumProcessStage>.convertEnum(processStage);
            var messageProcess = (
                msg.MessageInfoProcess().Where(a => a.process_stage == processStageInt)
             ).FirstOrDefault();

            if (messageProcess == null)
            {
                messageProcess = createMessageProcess(dc, msg, processStage, locked);
            }

            return messageProcess;
        }

        /// <summary>
        /// New processes created through this overload start in InProcess status.
        /// </summary>
        private static message_process createMessageProcess(DataContext dc, message msg, enumProcessStage processStage, bool locked)
        {
            return createMessageProcess(dc, msg, processStage, enumProcessStageStatus.InProcess, locked);
        }


    }
}
