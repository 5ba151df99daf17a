#pragma warning disable 1591

#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
#endregion

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	/// <summary>
	/// Implements the data layer for <see cref="linqUniqueLinkDataContext"/>
	/// </summary>
	public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
	{
		#region GetMessages
		/// <summary>
		/// Retrives all messages that uses the specified EbXmlMessageId.
		/// </summary>
		/// <param name="ebxml_message_id">The ebxml message id</param>
		/// <returns>A list of message ids</returns>
		public IList<int> getMessagesByEbxmlMessageId(string ebxml_message_id)
		{
			// Follows the envelope chain back to the owning message, so several messages can come
			// back if they share an ebXML id.
			var retValue = from e in
			               	base.DC.message_log_envelope_ebxmls
			                where e.ebxml_message_id == ebxml_message_id
							select e.message_log_envelope.message_info_envelope.message_info.message_id;

			// Returns an empty list when no envelope has this id.
			return retValue.ToList();
		}
		#endregion


		#region Receipt Methods


		protected void receiveReceipt(ULMessageInfoReceipt receipt)
		{
			if (receipt == null) { throw new ArgumentNullException("receipt"); }

			//Update the original message's status
			message receiptForMessage = getMessage(receipt.ReceiptForMessageId);

			//Determines what the status of the original message was when the original message was sent.
			IMessageLeaf originalMessageInfo = getMessageLeafById(receipt.ReceiptForMessageId);
			// The context depends on the direction of the original message. A message from a
			// partner gets ReceivedMessage and ReceiptReceived; a message sent by us gets
			// SentMessage and ReceiptSent.
			enumMessageReceiptContext originalMessageReceiptContext = ( originalMessageInfo.IsFromPartner ? enumMessageReceiptContext.ReceivedMessage : enumMessageReceiptContext.SentMessage);
			enumMessageReceiptContext receiptOnOriginalMessageReceiptContext = ( originalMessageInfo.IsFromPartner ? enumMessageReceiptContext.ReceiptReceived : enumMessageReceiptContext.ReceiptSent);

			//Check for an existing message_info_receipt satellite
			message_info_receipt orignalReceiptSatellite = null;
			foreach (message_info_receipt iter in receiptForMessage.MessageInfoReceipt())
			{
				// Reuses only a satellite that was waiting for this receipt: same context as the
				// original message, status NotReceived, same receipt type, and not yet linked to a
				// receipt message. Otherwise a new satellite is created below.
				if ((iter.receipt_context == EnumSerializer<enumMessageReceiptContext>.convertEnum(originalMessageReceiptContext))
				    && (iter.receipt_status == EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.NotReceived))
				    && (iter.receipt_type == EnumSerializer<enumMessageReceiptType>.convertEnum(receipt.ReceiptType)))
				{
					if(iter.receipt_message_id == null)
					{
						orignalReceiptSatellite = iter;
						break;
					}
				}
			}
			
			//if an existing satellite does not exist then create the satellite
			if (orignalReceiptSatellite == null)
			{
				orignalReceiptSatellite = IPopulateHelper.fromUL<message_info_receipt, ULMessageInfoReceipt>(new message_info_receipt(), receipt);
				orignalReceiptSatellite.receipt_context = EnumSerializer<enumMessageReceiptContext>.convertEnum(originalMessageReceiptContext);
				receiptForMessage.AddSatellite(orignalReceiptSatellite, enumMessageInfoSatelliteType.MessageInfoReceipt, false);
			}

			orignalReceiptSatellite.receipt_status = EnumSerializer<enumMessageReceiptStatus>.convertEnum(receipt.ReceiptStatus);
			orignalReceiptSatellite.receipt_description = receipt.ReceiptDescription;
			orignalReceiptSatellite.receipt_message_id = receipt.ReceiptMessageId;


			//update the original message id
			message_info_transport tpSatellite = receiptForMessage.DestinationTransport();
			// Transport is marked done only when the receipt type matches the one the destination
			// transport expects. Clearing the pause date lets the message be picked up without
			// waiting.
			if(tpSatellite != null && tpSatellite.receipt_type == EnumSerializer<enumMessageReceiptType>.convertEnum(receipt.ReceiptType))
			{
                tpSatellite.is_transport_done = true;
                tpSatellite.date_processing_paused_until = null;
			}

            //add new message_info_receipt satellite to the new message
            if (receipt.ReceiptMessageId == null)
            {
                // This check comes after the original message's satellite and transport have been
                // changed in memory. Throwing here leaves them unsubmitted, and the caller's
                // TransactionScope is never completed.
                throw new Exception("ReceiptMessageid does not have a value in ReceiveReceipt");
            }

            message receipt_msg = getMessage(receipt.ReceiptMessageId.Value);
            message_info_receipt receipt_msg_satelite = IPopulateHelper.fromUL<message_info_receipt, ULMessageInfoReceipt>(new message_info_receipt(), receipt);
			receipt_msg_satelite.receipt_context = EnumSerializer<enumMessageReceiptContext>.convertEnum(receiptOnOriginalMessageReceiptContext);
			receipt_msg.AddSatellite(receipt_msg_satelite, enumMessageInfoSatelliteType.MessageInfoReceipt, false);

            DC.SubmitChanges();

			// The data context is reloaded after the submit, so receiptForMessage and the other
			// entities loaded before this point belong to the old context. Only message_master_id
			// is read from them afterwards.
			base.ReloadDataContext();


			//Updates the errStatuses on the mesage_master object
			updateMessageMasterStatus(receiptForMessage.message_master_id);

		}

		protected int createReceipt(Stream messageContents, ULMessageInfoReceipt receipt)
		{
			if (receipt == null) { throw new ArgumentNullException("receipt"); }

			//Update the original message's status
			message receiptForMessage = getMessage(receipt.ReceiptForMessageId);

			//Check for an existing message_info_receipt satellite
			message_info_receipt orignalReceiptSatellite = null;
			foreach (message_info_receipt iter in receiptForMessage.MessageInfoReceipt())
			{
				// The receipt context is not tested here, so a NotReceived satellite of the same
				// receipt type in any context can be reused.
				if ((iter.receipt_status == EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.NotReceived))
					&& (iter.receipt_type == EnumSerializer<enumMessageReceiptType>.convertEnum(receipt.ReceiptType)))

				{
					// As in receiveReceipt, this test looks for a null receipt_message_id, so a
					// satellite with no linked receipt message is reused here.
					if(iter.receipt_message_id == null)
					{
						orignalReceiptSatellite = iter;
						break;
					}
				}
			}

            //if an existing satellite does not exist then create the satellite
            if (orignalReceiptSatellite == null)
			{
				orignalReceiptSatellite = IPopulateHelper.fromUL<message_info_receipt, ULMessageInfoReceipt>(new message_info_receipt(), receipt);
				orignalReceiptSatellite.receipt_context = EnumSerializer<enumMessageReceiptContext>.convertEnum(enumMessageReceiptContext.ReceivedMessage);
				receiptForMessage.AddSatellite(orignalReceiptSatellite, enumMessageInfoSatelliteType.MessageInfoReceipt, false);
			}

            orignalReceiptSatellite.receipt_status = EnumSerializer<enumMessageReceiptStatus>.convertEnum(receipt.ReceiptStatus);
            orignalReceiptSatellite.receipt_description = receipt.ReceiptDescription;

			//create a new message on the receipt_msg have the same deliveryserviceid and cachebox as the original message
			message_master receipt_msg_master = new message_master();
			message receipt_msg = new message();
            receipt_msg_master.is_transport_message = true;
            receipt_msg_master.cache_status = EnumSerializer<enumMessageStatus>.convertEnum(enumMessageStatus.InProcess);
            receipt_msg.cache_status = EnumSerializer<enumMessageStatus>.convertEnum(enumMessageStatus.InProcess);
            // The receipt goes back the other way, so the sender and receiver names are swapped
            // from the original message's master.
            receipt_msg_master.cache_from = receiptForMessage.message_master.cache_to;
            receipt_msg_master.cache_to = receiptForMessage.message_master.cache_from;


            // The box is flipped: Inbox becomes Outbox and Outbox becomes Inbox. For any other box
            // value, cache_box is left unset.
            if (receiptForMessage.message_master.cache_box == EnumSerializer<enumMessageBoxType>.convertEnum(enumMessageBoxType.Inbox))
            {
                receipt_msg_master.cache_box = EnumSerializer<enumMessageBoxType>.convertEnum(enumMessageBoxType.Outbox);
            }
            else if (receiptForMessage.message_master.cache_box == EnumSerializer<enumMessageBoxType>.convertEnum(enumMessageBoxType.Outbox))
            {
                receipt_msg_master.cache_box = EnumSerializer<enumMessageBoxType>.convertEnum(enumMessageBoxType.Inbox);
            }
            receipt_msg_master.last_modified = DateTime.Now;
            receipt_msg_master.created_time = DateTime.Now;

            receipt_msg.message_master = receipt_msg_master;
            receipt_msg.is_outgoing_message = true;
            receipt_msg.last_modified = DateTime.Now;
            receipt_msg.created_time = DateTime.Now;
            receipt_msg.next_process_stage = EnumSerializer<enumProcessStage>.convertEnum(enumProcessStage.SendMessage);
            receipt_msg.date_next_process_stage_changed = DateTime.Now;
            receipt_msg.first_process_stage = receipt_msg.next_process_stage;

            //Add the message_info_receipt
            message_info_receipt receipt_msg_satelite = IPopulateHelper.fromUL<message_info_receipt, ULMessageInfoReceipt>(new message_info_receipt(), receipt);
            receipt_msg_satelite.receipt_context = EnumSerializer<enumMessageReceiptContext>.convertEnum(enumMessageReceiptContext.ReceiptSentForReceivedMessage);
            receipt_msg.AddSatellite(receipt_msg_satelite, enumMessageInfoSatelliteType.MessageInfoReceipt, true);

            message_info_partner sourcePartner = receiptForMessage.SourcePartner();
            if (sourcePartner != null)
            {
                // The partner is round-tripped through its UL form to get a separate copy. The
                // original's source partner becomes the receipt's destination partner, and its
                // idents are copied one by one below.
                message_info_partner destinationPartner = IPopulateHelper.fromUL<message_info_partner, ULMessageInfoPartner>(new message_info_partner(), IPopulateHelper.toUL<message_info_partner, ULMessageInfoPartner>(sourcePartner));
                receipt_msg.AddSatellite(destinationPartner, enumMessageInfoSatelliteType.DestinationPartner, true);

                //copy the partner idents of the partner
                foreach (message_info_partner_ident iter_src in sourcePartner.message_info_partner_idents)
                {
                    message_info_partner_ident ident = IPopulateHelper.fromUL<message_info_partner_ident, ULident>(new message_info_partner_ident(), IPopulateHelper.toUL<message_info_partner_ident, ULident>(iter_src));
                    destinationPartner.message_info_partner_idents.Add(ident);
                }
            }

            //adde the message_store

            message_store msg_store = DataLayerMessageHelper.createMessageStore(receipt_msg_master);

            // The store is locked at OutEnvelopedMessage, and the part written below is the
            // finished receipt content.
            message_has_message_store msg_has_msgStore = DataLayerMessageHelper.createMessageHasMessageStore(receipt_msg, enumMessageStage.OutEnvelopedMessage);
            msg_has_msgStore.message_store = msg_store;
            msg_has_msgStore.is_locked = true;

            receipt_msg.message_has_message_stores.Add(msg_has_msgStore);
            // Inserting only the message is enough: the master, the receipt satellite, the partner
            // copy and the message store are reached through its associations and are inserted
            // with it on submit.
            this.DC.messages.InsertOnSubmit(receipt_msg);
            // This first submit must come before the receipt_message_id assignments below, because
            // message_id is only known once the row has been inserted.
            DC.SubmitChanges();

            // Links the original message's receipt satellite and the new receipt's own satellite
            // to the receipt message. The second submit below writes both links.
            orignalReceiptSatellite.receipt_message_id = receipt_msg.message_id;
            receipt_msg_satelite.receipt_message_id = receipt_msg.message_id;

            setMessageProcessState(receipt_msg.message_id, enumProcessStage.SendMessage, enumProcessStageStatus.NotStarted, true);
            DC.SubmitChanges();

			// The message part is written through a separate data context from DelegateGetNewDC,
			// so msg_store.message_store_id must already be saved. That is why this step comes
			// after the submits above.
			using (Stream partStream = DataLayerMessageHelper.insertMessagePart(msg_store.message_store_id, 0, DelegateGetNewDC))
            {
                StreamHelper.CopyTo(messageContents, partStream);
            }

            //the out message is the first message on the list of receipt_messages
            return receipt_msg.message_id;
		}

		#endregion

		#region UpdateThis

		/// <summary>
		/// Updates the next_process_stage property of the message with the given message_id
		/// </summary>
		public void updateNextProcessStage(ULMessageId messageId, enumProcessStage newMessageStage)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);
				msg.next_process_stage = EnumSerializer<enumProcessStage>.convertEnum(newMessageStage);
				msg.date_next_process_stage_changed = DateTime.Now;
				msg.last_modified = DateTime.Now;
				DC.SubmitChanges();
				updateMessageMasterStatus(msg.message_master_id);
				scope.Complete();
			}
		}

		/// <summary>
		/// Add a new message to an existing message - used to add EnvelopedMessage - into the messages_store
		/// </summary>
		/// <param name="messageId"></param>
		/// <param name="newMessageStore"></param>
		public void addMessageContents(ULMessageId messageId, ULMessagePartsCollection newMessageStore)
		{
			using (TransactionScope scope = this.TX())

			{
				// The argument checks run inside the scope; an exception disposes the scope
				// without Complete, so nothing is committed.
				if (newMessageStore == null)
				{
					throw new ArgumentNullException("newMessageStore");
				}
				if (newMessageStore.Message == null)
				{
					throw new ArgumentException("newMessageStore.Message is null");
				}
				message msg = getMessage(messageId);
				message_has_message_store hasStore = DataLayerMessageHelper.createMessageHasMessageStore(msg, newMessageStore.MessageStage);
				msg.message_has_message_stores.Add(hasStore);
				message_store store = hasStore.message_store;
				// This submit gives the new store its message_store_id before the parts are
				// written through separate data contexts.
				DC.SubmitChanges();

				using (Stream partStream = DataLayerMessageHelper.insertMessagePart(store.message_store_id, 0, DelegateGetNewDC))
				{
					StreamHelper.CopyTo(newMessageStore.Message, partStream);
				}

				foreach (var attachment in newMessageStore.Attachments)
				{
					// Part 0 is the message body, so attachments are stored shifted by one.
					// Example: attachment PartNumber 0 is stored as part 1, and PartNumber 2 as
					// part 3.
					using (Stream partStream = DataLayerMessageHelper.insertMessagePart(store.message_store_id, attachment.PartNumber + 1, DelegateGetNewDC))
					{
						StreamHelper.CopyTo(attachment.Attachment, partStream);
					}
				}
				DC.SubmitChanges();
				scope.Complete();
			}
		}
		public Stream GetMessagePartStream(message_store msg_store, int message_part_id){
			return DataLayerMessageHelper.insertMessagePart(msg_store.message_store_id, message_part_id, DelegateGetNewDC);
		}
		/// <summary>
		/// Create a message_log from a ULMessageLog
		/// </summary>
		/// <param name="newLogEntry"></param>
		/// <returns></returns>

		protected ULMessageLog createMessageLog(string newLogEntry)
		{

			
			return new ULMessageLog()
			{
				CreatedTime = DateTime.Now,
				LogText = newLogEntry

			};
		}
		/// <summary>
		/// Adds a new process log to the message specified by
		/// message id.
		/// </summary>
		/// <param name="messageId">The message to add the entry for</param>
		/// <param name="processStage">The process stage that is associated with the message</param>
		/// <param name="newLogEntry">The log entry to add to the message</param>

		public void addProcessLog(ULMessageId messageId, enumProcessStage processStage, string newLogEntry, enumProcessStageStatus processStatus)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);
				// The process row is created unlocked (false), and the log entry is added inside
				// the same transaction.
				message_process msg_process = createMessageProcess(DC, msg, processStage, processStatus, false);
				addMessageLog(msg_process, processStage, createMessageLog(newLogEntry));
				scope.Complete();

			}


		}
		/// <summary>
		/// Adds a _single_ entry to the message log. (Increments the number of MessageLogEntries)
		/// </summary>
		/// <param name="messageId">The messageId to add the entry for</param>
		/// <param name="processStage">The process stage of the message</param>
		/// <param name="newLogEntry">The new single log entry</param>
		public void addMessageLog(ULMessageId messageId, enumProcessStage processStage, ULMessageLog newLogEntry)
		{
			using (TransactionScope scope = this.TX())
			{
				message_process msg_process = this.getMessageProcessCreate(messageId, processStage, false);

				//only keep 10 (it starts on 0)
				IEnumerable<message_log> logEntryToDelete = msg_process.message_logs.OrderBy(a => a.message_log_id).Skip(9);

				DC.message_logs.DeleteAllOnSubmit(logEntryToDelete);


				// The overload taking a message_process opens its own TransactionScope from TX(),
				// which joins the scope opened here, so the pruning and the insert commit or roll
				// back together.
				addMessageLog(msg_process, processStage, newLogEntry);
				scope.Complete();
			}
		}
		/// <summary>
		/// Adds a ULMessageLog object to the message_log table
		/// </summary>
		/// <param name="msg_process">the message process to be used</param>
		/// <param name="processStage">the processstage of the message</param>
		/// <param name="newLogEntry">The log entry to be added to the message_log table</param>
		protected void addMessageLog(message_process msg_process, enumProcessStage processStage, ULMessageLog newLogEntry)
		{
			using (TransactionScope scope = this.TX())
			{
				if (newLogEntry == null)
				{
					throw new ArgumentNullException("newLogEntry");
				}
				message_log msgLog = IPopulateHelper.fromUL<message_log, ULMessageLog>(new message_log(), newLogEntry);

				msg_process.message_logs.Add(msgLog);
				DC.SubmitChanges();
				scope.Complete();
			}
		}
		/// <summary>
		/// Sets the log for the message, cancels all previous log entries
		/// if more than 1 is found.
		/// </summary>
		/// <param name="messageId">the message to change the log for</param>
		/// <param name="processStage">the process stage of the message</param>
		/// <param name="logEntry">the new text to put into the log entry</param>
		public void setMessageLog(ULMessageId messageId, enumProcessStage processStage, String logEntry)
		{
			using (TransactionScope scope = this.TX())
			{
				// A null log text is stored as an empty string.
				if (logEntry == null) { logEntry = ""; }
				message msg = getMessage(messageId);

				message_process msg_process = getMessageProcessCreate(msg, processStage, false);

				message_log msgLog;
				// Only the first existing entry is overwritten. Any other entries stay as they are
				// and are not cancelled.
				if (msg_process.message_logs.Count > 0)
				{
					msgLog = msg_process.message_logs[0];
				}
				else
				{
					msgLog = new message_log();
					msgLog.created_time = DateTime.Now;
					msg_process.message_logs.Add(msgLog);
				}

				msgLog.is_error_entry = false;
				msgLog.log_text = logEntry;

				DC.SubmitChanges();
				scope.Complete();
			}
		}
		/// <summary>
		/// Removes any MessageLog entried connected to the ProcessStage.
		/// </summary>
		/// <param name="messageId">The Id of the (single) message to clear entries for.</param>
		/// <param name="processStage">The process stage of the message.</param>
		public void clearMessageLog(ULMessageId messageId, enumProcessStage processStage)
		{

			// The lock serialises clearing within this process, on top of the transaction.
			lock (lockMonitor)
			{
                using (TransactionScope scope = this.TX())
                {
                    message msg = getMessage(messageId);
                    IEnumerable<message_process> proc_to_delete = msg.MessageInfoProcess().Where(a => a.process_stage == EnumSerializer<enumProcessStage>.convertEnum(processStage));
                    foreach (message_process proc in proc_to_delete)
                    {
                        //Check if the message_info is a satelite to the current message_process - this mean that
                        // the log entries need to be deleted explicitly
                        //it also means that the message_info need to be marked.
                        if (proc.message_info.message_info_type != 0)
                        {
                            proc.message_info.MarkDeleted();
                        }
                        else
                        {
                            //delete all entries for log
                            DC.message_processes.DeleteOnSubmit(proc);
                        }
                    }

                    DC.SubmitChanges();
                    scope.Complete();
                }
			}
		}

		/// <summary>
		/// Sets the status of the message in the database. 
		/// </summary>
		/// <param name="messageId"></param>
		/// <param name="processStage"></param>
		/// <param name="processStatus"></param>
		public void setMessageProcessState(ULMessageId messageId, enumProcessStage processStage, enumProcessStageStatus processStatus, bool locked = false)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);
				message_process msg_process = getMessageProcessCreate(DC, msg, processStage, locked);


				msg_process.process_status = EnumSerializer<enumProcessStageStatus>.convertEnum(processStatus);

				DC.SubmitChanges();

				// The master status is recomputed from the submitted process state inside the same
				// scope, so the two commit together.
				updateMessageMasterStatus(DC, msg.message_master_id);
				scope.Complete();
			}
		}

		/// <summary>
		/// Adds a message satellite to the messageId
		/// if the transaction does not complete - all components will
		/// be reversed automatically.
		/// </summary>
		/// <param name="messageId">the messageId to add the new message satellites to</param>
		/// <param name="satellite">the satellite information to add to the message</param>
		public void addMessageSatellite(ULMessageId messageId, ULMessageInfoSatellite satellite)
		{
			using (TransactionScope scope = this.TX())
			{
				if (satellite == null)
				{
					throw new ArgumentNullException("satellite");
				}
				message msg = getMessage(messageId);
				addSatellite(msg, satellite);

				DC.SubmitChanges();

				scope.Complete();
			}
		}
		/// <summary>
		/// Adds a receipt satellite on the Original Message, 
		/// Creates and Saves a new Message with the given receipt stream
		/// and a receipt message_info satellite, this is sent on creation.
		/// </summary>
		/// <param name="satMessageInfoReceipt"></param>
		/// <param name="receiptContents"></param>
		public int sendMessageReceipt(ULMessageInfoReceipt satMessageInfoReceipt, Stream receiptContents)
		{
			using (TransactionScope scope = this.TX())
			{
				if (satMessageInfoReceipt == null)
				{
					throw new ArgumentNullException("satMessageInfoReceipt");
				}
				if (receiptContents == null)
				{
					throw new ArgumentNullException("receiptContents");
				}

				int results = createReceipt(receiptContents, satMessageInfoReceipt);
				scope.Complete();
				return results;
			}
		}
		/// <summary>
		/// Adds a receipt message_info satellite on the 
		/// original message and updates statuses for the
		/// original message, and the message that the receipt
		/// is for.
		/// </summary>
		/// <param name="satMessageInfoReceipt"></param>
		public void addMessageReceiptReceived(ULMessageInfoReceipt satMessageInfoReceipt)
		{
			using (TransactionScope scope = this.TX())
			{
				if (satMessageInfoReceipt == null)
				{
					throw new ArgumentNullException("satMessageInfoReceipt");
				}

				//Handle message_info_satellite
				receiveReceipt(satMessageInfoReceipt);
				scope.Complete();
			}
		}

		/// <summary>
		/// Sets the attention needed flag.
		/// </summary>
		/// <param name="messageId">Message id for message to update</param>
		/// <param name="attentionNeeded">the flag to set</param>
		public void setMessageAttentionNeeded(ULMessageId messageId, bool attentionNeeded)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);
				msg.is_attention_needed = attentionNeeded;
				msg.last_modified = DateTime.Now;
				DC.SubmitChanges();
				updateMessageMasterStatus(msg.message_master_id);
				scope.Complete();
			}
		}

		/// <summary>
		/// Sets the processing paused state of the message.
		/// </summary>
		/// <param name="messageId">message to bed updated</param>
		/// <param name="processingPausedUntil">time to pause until</param>
		public void setMessagePausedState(ULMessageId messageId, DateTime processingPausedUntil)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);

				// last_modified only changes when the pause date actually differs. The submit
				// still runs either way.
				if ((msg.date_processing_paused_until != processingPausedUntil))
				{
					msg.date_processing_paused_until = processingPausedUntil;
					msg.last_modified = DateTime.Now;
				}
				
				DC.SubmitChanges();
				scope.Complete();
			}
		}

		/// <summary>
		/// Sets the error occurered state to the message
		/// </summary>
		/// <param name="messageId">message Id</param>
		/// <param name="errorState">new error state</param>
		public void setMessageErrorState(ULMessageId messageId, bool errorState)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);
				if (msg.is_error_occured != errorState)
				{
					msg.is_error_occured = errorState;
					msg.last_modified = DateTime.Now;
				}

				message_info_transport destTransport = msg.DestinationTransport();
				if (destTransport != null)
				{
					// Any change of error state clears the destination transport's pause, whether
					// the flag is being set or cleared.
					destTransport.date_processing_paused_until = null;
				}
				DC.SubmitChanges();
				updateMessageMasterStatus(msg.message_master_id);
				scope.Complete();
			}
		}

		/// <summary>
		/// Updates the nice to have name
		/// </summary>
		/// <param name="messageId">the message id to update</param>
		/// <param name="name">the new from partner to set</param>
		public void setMessageSenderName(ULMessageId messageId, string name)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);
				msg.message_master.cache_from = name;

				DC.SubmitChanges();
				scope.Complete();
			}
		}

		/// <summary>
		/// Updates the nice to have name
		/// </summary>
		/// <param name="messageId">the message id to update</param>
		/// <param name="name">the new to partner to set</param>
		public void setMessageReceiverName(ULMessageId messageId, string name)
		{
			using (TransactionScope scope = this.TX())
			{
				message msg = getMessage(messageId);
				msg.message_master.cache_to = name;
				// The receiver name is written on both the master and the message.
				// setMessageSenderName writes the master only.
				msg.cache_to = name;
				DC.SubmitChanges();
				scope.Complete();
			}
		}


		#endregion
	}


}
