/*
 * Reads and writes message rows through the DC data context of this partial DataLayerUL. It builds
 * a full ULMessage with its parent chain, stored parts and attachments, inserts a placeholder
 * incoming message, and turns satellite info objects into entity rows. It also marks one message
 * as a duplicate of another and looks up a message by its payload message id. The writing methods
 * wrap their work in TX() and complete it only after SubmitChanges. addSatellite only attaches
 * entities to a message and leaves submitting to the caller. When several messages share a payload
 * id, the search narrows them by integration or partner endpoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
    {

        /// <summary>
        /// Builds the full message graph. When the parent id is above zero, the parent is loaded by
        /// calling this method again, so each ancestor up to the root is loaded too. Every
        /// non-deleted store row of the message then becomes one entry in MessagePartsCollection.
        /// That entry holds part 0 as Message, and the other parts plus linked source messages as
        /// Attachments.
        /// </summary>
        public ULMessage getMessageById(ULMessageId messageId)
        {
            var message = getMessage(messageId);
            var msgOut = message.toUL<message, ULMessage>();
            // A null or zero parent id both mean the message has no parent.
            if (message.parent_message_id != null && message.parent_message_id > 0)
            {
                var parentMessage = getMessageById((ULMessageId)message.parent_message_id.Value);
                msgOut.ParentMessage = parentMessage;
            }

            foreach (var msgHasMsgStore in DC.message_has_message_stores.Where(a => a.message_id == messageId && a.is_deleted == false))
            {
                var msgPartHolder = msgHasMsgStore.toUL<message_has_message_store, ULMessagePartsCollection>();
                int? msgStoreId = msgHasMsgStore.message_store_id;

                // Copies the store's own fields onto the holder that was just created from the
                // link row.
                msgHasMsgStore.message_store.populateToUL(msgPartHolder);

                var mainPart = DC.message_store_parts
                    .Where(a => a.message_store_id == msgStoreId && a.message_part_number == 0)
                    .FirstOrDefault();

                // A store with no part 0 is skipped entirely, so it gets no entry in
                // MessagePartsCollection. Its other parts are then not returned either.
                if (mainPart == null)
                {
                    //Message might be an attachment only message (from X400)
                    continue;
                }

                // The reader is given a delegate that creates a new data context, rather than DC
                // itself.
                msgPartHolder.Message = MessageStoreStreamReader.CreateMessageStoreStreamReader(
                                 new DelegateGetNewDCDelagate(DelegateGetNewDC), mainPart);

                // Stored parts are sorted by message_part_number, so part 1 comes before part 2.
                // The list stays mutable so that linked messages can be appended after the stored
                // parts.
                var attachments =
                    DC.message_store_parts.Where(a => a.message_store_id == msgStoreId &&
                                //Skip part 0 as this has already been added
                                a.message_part_number != 0)
                    .OrderBy(a => a.message_part_number)
                    .ToList();

                // The links are looked up from the message itself and the OutgoingMessageSource
                // stage, not from the current store. Each store of the message therefore gets the
                // same linked sources appended.
                var msgLinks = msg_links_source(message, enumProcessStage.OutgoingMessageSource);
                foreach (var l in msgLinks)
                {
                    if (l.msg_link_id != null)
                    {
                        var msg_link = DC.messages.Where(a => a.message_id == l.msg_link_id).FirstOrDefault();
                        if (msg_link != null)
                        {
                            // The linked message's store is chosen by the same stage as the store
                            // being built. A linked message with no store at that stage adds
                            // nothing.
                            message_has_message_store attMsgSource = GetMessageStore(msg_link, msgHasMsgStore.message_stage);
                            if (attMsgSource != null)
                            {
                                // Only the decrypted main part (part 0) of each linked message is
                                // added. It goes after all of this store's own parts.
                                var attMsgSourcePart0 = attMsgSource.message_store.DecryptedMainMessageStorePart();
                                if (attMsgSourcePart0 != null)
                                {
                                    attachments.Add(attMsgSourcePart0.message_store_part);
                                }
                            }
                        }
                    }
                }

                // PartNumber is the position in the combined list, not message_part_number. For
                // example, stored parts 1 and 2 plus one linked part get PartNumbers 0, 1 and 2.
                int i = -1;
                foreach (message_store_part part in attachments)
                {
                    i++;
                    ULMessageStoreAttachment att = new ULMessageStoreAttachment();
                    att.PartNumber = i;
                    att.Attachment = MessageStoreStreamReader.CreateMessageStoreStreamReader(
                             new DelegateGetNewDCDelagate(DelegateGetNewDC), part);
                    msgPartHolder.Attachments.Add(att);
                }

                msgOut.MessagePartsCollection.Add(msgPartHolder);

            }

            return msgOut;
        }


        /// <summary>
        /// Inserts one placeholder incoming message inside a transaction. If no adapter exists yet,
        /// it first creates one.
        /// </summary>
        public void addMessageTmp()
        {
            using (var tx = TX())
            {
                // Any adapter will do: the first one returned is used as the source adapter of the
                // new message.
                var adapter = DC.adapters.Select(a => a).FirstOrDefault();

                if (adapter == null)
                {
                    // With an empty adapter table, a postbox with an Hdd adapter is stored. The
                    // adapter is then read back, because the log entry below needs an adapter row.
                    var pb = new ULpostbox();
                    pb.Adapter = new ULadapter();
                    pb.Adapter.AdapterHdd = new ULadapterHdd();
                    pb.Adapter.AdapterHdd.Directory = "tmp_dir";
                    pb.Adapter.ProtocolType = enumProtocolType.Hdd;
                    pb.Name = "Postbox to enable msg storing";
                    storePostbox(pb);
                    adapter = DC.adapters.Select(a => a).FirstOrDefault();
                }

                message_master masMsg = new message_master();
                masMsg.last_modified = System.DateTime.Now;
                masMsg.created_time = System.DateTime.Now;
                masMsg.cache_from = "AddmsgTmp";

                message msg = new message();
                msg.last_modified = System.DateTime.Now;
                msg.created_time = System.DateTime.Now;
                msg.message_master = masMsg;
                // The message starts at the GetIncomingEnvelope stage. first_process_stage records
                // the same starting value.
                msg.next_process_stage = enumProcessStage.GetIncomingEnvelope.convertEnum();
                msg.date_next_process_stage_changed = System.DateTime.Now;
                msg.first_process_stage = msg.next_process_stage;
                msg.is_incoming_message = true;

                Random rnd = new Random();
                message_info_adapter msgAdapter = new message_info_adapter();
                message_log_adapter log = new message_log_adapter();
                // The adapter's current settings are copied into a log row owned by the satellite.
                log.populateFromUL(adapter.toUL<adapter, ULadapter>());
                msgAdapter.message_log_adapters.Add(log);
                // Random.Next(1) returns a value from 0 up to but not including 1, so input_type
                // is 0.
                msgAdapter.input_type = (byte)rnd.Next(1);
                msgAdapter.input_name = "tmp_insert";
                msgAdapter.input_id = 0;
                // The adapter info is attached as the SourceAdapterInfo satellite of the new
                // message.
                msg.AddSatellite(msgAdapter, enumMessageInfoSatelliteType.SourceAdapterInfo);

                DC.messages.InsertOnSubmit(msg);

                // Only the message is queued with InsertOnSubmit; the master and satellite are not
                // queued themselves. The transaction is completed only after the submit succeeds;
                // if it throws, Complete is never reached.
                DC.SubmitChanges();
                tx.Complete();
            }
        }
        /// <summary>
        /// Looks the message up and returns the id of its master row.
        /// </summary>
        public int GetMasterMessageId(int messageId)
        {
            var message = getMessage(messageId);
            return message.message_master_id;
        }

        /// <summary>
        /// Public entry point that always attaches the satellite unlocked.
        /// </summary>
        public void addSatellite(message msg, ULMessageInfoSatellite item)
        {
            this.addSatellite(msg, item, false);
        }

        /// <summary>
        /// Converts a ULMessageInfoSatellite into the matching entity and attaches it to msg under
        /// the item's satellite type. The item is cast to the subclass that fits its
        /// MessageInfoType. Some cases also copy key values onto msg.message_master cache fields.
        /// Nothing is submitted here, so the caller must call SubmitChanges. msg.message_master
        /// must be set for the cases that write cache fields.
        /// </summary>
        internal void addSatellite(message msg, ULMessageInfoSatellite item, bool locked)
        {
            switch (item.MessageInfoType)
            {
                case enumMessageInfoType.Adapter:
                    var msgInfoAdapter = new message_info_adapter().fromUL((ULMessageInfoAdapter)item);
                    msg.AddSatellite(msgInfoAdapter, item.MessageInfoSatelliteType, locked);
                    break;
                // The three envelope kinds all map to message_info_envelope. Each fills it from
                // its own subclass.
                case enumMessageInfoType.EnvelopeMime:
                    var msgInfoEnvMime = (ULMessageInfoEnvelopeMime)item;
                    var envelopeInfo = new message_info_envelope();
                    envelopeInfo.populateFromUL(msgInfoEnvMime);
                    msg.AddSatellite(envelopeInfo, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.EnvelopeEbxml:
                    var msgInfoEnvEbxml = (ULMessageInfoEnvelopeEbxml)item;
                    var envelopeEbxmlInfo = new message_info_envelope();
                    envelopeEbxmlInfo.populateFromUL(msgInfoEnvEbxml);
                    msg.AddSatellite(envelopeEbxmlInfo, item.MessageInfoSatelliteType, locked);
                    // The conversation id is cached on the master only when an Ebxml envelope is
                    // present and the id is non-empty. An existing cached value is otherwise kept.
                    if (msgInfoEnvEbxml.EnvelopeEbxml != null)
                    {
                        if (!string.IsNullOrEmpty(msgInfoEnvEbxml.EnvelopeEbxml.EbXmlConversationId))
                        {
                            msg.message_master.cache_ebxml_conversation_id = msgInfoEnvEbxml.EnvelopeEbxml.EbXmlConversationId;
                        }
                    }
                    break;
                case enumMessageInfoType.EnvelopeEdiStor:
                    var msgInfoEnvEdiStor = (ULMessageInfoEnvelopeEdiStor)item;
                    var envelopeEdiStorInfo = new message_info_envelope();
                    envelopeEdiStorInfo.populateFromUL(msgInfoEnvEdiStor);
                    msg.AddSatellite(envelopeEdiStorInfo, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.Partner:
                    var msgInfoPartner = (ULMessageInfoPartner)item;
                    message_info_partner msginfo_partner = new message_info_partner().fromUL(msgInfoPartner);
                    msg.AddSatellite(msginfo_partner, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.Org:
                    var msgInfoOrg = (ULMessageInfoOrg)item;
                    message_info_org msginfo_org = new message_info_org().fromUL(msgInfoOrg);
                    msg.AddSatellite(msginfo_org, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.Outbox:
                    var msgInfoOutbox = (ULMessageInfoOutbox)item;
                    message_info_outbox msginfo_outbox = new message_info_outbox().fromUL(msgInfoOutbox);
                    msg.AddSatellite(msginfo_outbox, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.Integration:
                    var msgInfoIntegration = (ULMessageInfoIntegration)item;
                    // An integration item with no Integration is dropped: no satellite is added
                    // and no cache field is set.
                    if (msgInfoIntegration.Integration == null) { break; }
                    var msginfo_integration = new message_info_integration().fromUL(msgInfoIntegration);
                    msg.AddSatellite(msginfo_integration, item.MessageInfoSatelliteType, locked);
                    // An integration_id of 0 or less is not copied to the master cache.
                    if (msginfo_integration.integration_id > 0)
                    {
                        msg.message_master.cache_integration_id = msginfo_integration.integration_id;
                    }
                    break;
                case enumMessageInfoType.MessageDetail:
                    var msgInfoMessageDetail = (ULMessageInfoMessageDetail)item;
                    message_info_message_detail msginfo_msgdetail =
                        new message_info_message_detail().fromUL(msgInfoMessageDetail);
                    msg.AddSatellite(msginfo_msgdetail, item.MessageInfoSatelliteType, locked);
                    // Message type and payload message id are cached separately, and each only
                    // when non-empty. The payload id cached here is what
                    // getMessagesByPayloadMessageId-style lookups on the master can use.
                    if (!string.IsNullOrEmpty(msgInfoMessageDetail.MessageType))
                    {
                        msg.message_master.cache_message_type = msgInfoMessageDetail.MessageType;
                    }
                    if (!string.IsNullOrEmpty(msgInfoMessageDetail.PayloadMessageId))
                    {
                        msg.message_master.cache_payload_message_id = msgInfoMessageDetail.PayloadMessageId;
                    }
                    break;
                case enumMessageInfoType.Receipt:
                    var msgInfoReceipt = (ULMessageInfoReceipt)item;
                    // The caller's item is changed in place: its ReceiptContext is set to
                    // SentMessage before conversion. The caller sees this change after the call.
                    msgInfoReceipt.ReceiptContext = enumMessageReceiptContext.SentMessage;
                    var msginfo_receipt = new message_info_receipt().fromUL(msgInfoReceipt);
                    msg.AddSatellite(msginfo_receipt, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.Ebxml:
                    var msgInfoEbxml = (ULMessageInfoEbxml)item;
                    var msginfo_ebxml = new message_info_ebxml().fromUL(msgInfoEbxml);
                    msg.AddSatellite(msginfo_ebxml, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.Transport:
                    var msgInfoTransport = (ULMessageInfoTransport)item;
                    message_info_transport msginfo_transport = new message_info_transport().fromUL(msgInfoTransport);
                    msg.AddSatellite(msginfo_transport, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.SMSLink:
                    var msgInfoSMSLink = (ULMessageInfoSMSLink)item;
                    message_info_smslink msginfo_smslink = new message_info_smslink().fromUL(msgInfoSMSLink);
                    msg.AddSatellite(msginfo_smslink, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.PSWinCom:
                    var msgInfoPSWinCom = (ULMessageInfoPSWinCom)item;
                    message_info_sms_psw msgPSWinCom = new message_info_sms_psw().fromUL(msgInfoPSWinCom);
                    msg.AddSatellite(msgPSWinCom, item.MessageInfoSatelliteType, locked);
                    break;
                case enumMessageInfoType.Attachment:
                    var msgInfoAttachment = (ULMessageInfoAttachment)item;
                    message_info_attachment attachment = new message_info_attachment().fromUL(msgInfoAttachment);
                    msg.AddSatellite(attachment, item.MessageInfoSatelliteType, locked);
                    break;
                default:
                    // An unmapped MessageInfoType stops the whole operation, and the numeric enum
                    // value is put into the message.
                    throw new Exception("Unknown enum received, value: " + (int)item.MessageInfoType);
            }

        }




        /// <summary>
        /// Marks newDuplicateMessageId's master as a duplicate of originalMessageId and updates
        /// last_modified.
        /// </summary>
        public void setMessageDuplicate(int newDuplicateMessageId, int originalMessageId)
        {
            using (var tx = TX())
            {
                var newDuplicateMessage = getMessage(newDuplicateMessageId);

                // If the mark is already set to the same id, the transaction is completed without
                // a write. Repeated calls therefore do not change last_modified.
                if (newDuplicateMessage.message_master.is_duplicate_of_message_id == originalMessageId)
                {
                    tx.Complete();
                    return;
                }

                // The original message is loaded inside the same transaction before the mark is
                // written.
                var originalMessage = getMessage(originalMessageId);

                newDuplicateMessage.message_master.is_duplicate_of_message_id = originalMessageId;
                newDuplicateMessage.message_master.last_modified = DateTime.Now;

                DC.SubmitChanges();
                tx.Complete();
            }
        }

        /// <summary>
        /// Gets all non-deleted descendant messages
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        protected List<message> GetLeafNodes(message msg)
        {
            // The walk is depth-first and pre-order. A deleted child is skipped together with its
            // whole subtree. For example, take A with children B (deleted, with child C) and D
            // (with child E). It returns D and E, and not A itself.
            var returnList = new List<message>();
            foreach (var m in msg.messages)
            {
                if (m.is_deleted == false)
                {
                    returnList.Add(m);
                    var recursResult = GetLeafNodes(m);
                    returnList.AddRange(recursResult);
                }
            }
            return returnList;
        }

        /// <summary>
        /// If duplicate messageId
        /// </summary>
        /// <param name="uuid">Payload message id to search for</param>
        /// <returns>MessageId if found</returns>
        public int? getMessagesByPayloadMessageId(string uuid, enumEndpointType endpointType, int endpointId)
        {

            // Finds message_info rows whose detail carries this payload id, where neither the info
            // row nor its message is deleted, newest first. Any, Count and the foreach each run
            // this query against the database separately.
            IQueryable<message_info> q = DC.message_info_message_details
                    .Where(a => a.payload_message_id == uuid
                            && a.message_info.is_deleted == false
                            && a.message_info.message.is_deleted == false
                            ).OrderByDescending(a => a.message_info.created_time)
                            .Select(a => a.message_info);

            if (!q.Any())
            {
                return null;
            }

            // A single match is returned as it is, without checking endpointType or endpointId.
            if (q.Count() == 1)
            {
                return q.First().message_id;
            }

            // With several matches, each is checked from newest to oldest. All its non-deleted
            // descendants are checked first, then the message itself, which is added to the end of
            // the list. The first message whose source or destination integration or partner id
            // equals endpointId wins. Source is checked before destination.
            foreach (var m in q)
            {
                var messages = GetLeafNodes(m.message);
                messages.Add(m.message);

                foreach (var msg in messages)
                {
                    switch (endpointType)
                    {
                        case enumEndpointType.Integration:
                            var source_integration = msg.SourceIntegration();
                            if (source_integration != null)
                            {
                                if (source_integration.integration_id == endpointId)
                                {
                                    return msg.message_id;
                                }
                            }
                            var dest_integration = msg.DestinationIntegration();
                            if (dest_integration != null)
                            {
                                if (dest_integration.integration_id == endpointId)
                                {
                                    return msg.message_id;
                                }
                            }
                            break;
                        case enumEndpointType.Partner:
                            var source_partner = msg.SourcePartner();
                            if (source_partner != null)
                            {
                                if (source_partner.partner_id == endpointId)
                                {
                                    return msg.message_id;
                                }
                            }
                            var dest_partner = msg.DestinationPartner();
                            if (dest_partner != null)
                            {
                                if (dest_partner.partner_id == endpointId)
                                {
                                    return msg.message_id;
                                }
                            }
                            break;
                    }
                }
            }

            // No match is found when no message matches the endpoint, or when endpointType is
            // neither Integration nor Partner. In that case null is returned, just as when nothing
            // carries the payload id.
            return null;
        }




    }
}
