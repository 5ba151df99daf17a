/*
 * Declares the business operations clients can call, as the comment below says; IBusinessLayer
 * extends it on the server side. The operations cover transaction scopes, selecting messages
 * awaiting processing, reading a message leaf, and changing a message's stage, state, flags, names
 * and satellites. They also cover receipts, duplicates, partners, SMS status, attachment pairing,
 * database locks, schedules, service counters and cleanup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Transactions;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	// IBusinessServer == what the clients sees.
	//
	// So, any businesslogic that needs to be on the client side must reside into this interface.

	// IBusinessLayer == the serverside.

	public interface IBusinessServer {
		/// <summary>
		/// The caller owns the returned TransactionScope. By TransactionScope's rules, disposing it
		/// without calling Complete rolls the transaction back.
		/// </summary>
		TransactionScope TX();
		void DisposeDataLayer();


		/// <summary>
		/// This method and the next differ only in the case of their first letter. The next one
		/// also takes lists of message ids and process stages to exclude, plus a list of the only
		/// stages to include.
		/// </summary>
		List<int> getProcessingMessages();
		List<int> GetProcessingMessages(List<int> excludeMessageIds, List<enumProcessStage> excludeProcessStages, List<enumProcessStage> onlyProcessStages);
		/// <summary>
		/// Takes the same three filters as the list overload but returns a single ULMessageId.
		/// </summary>
		ULMessageId GetProcessingMessage(List<int> excludeMessageIds, List<enumProcessStage> excludeProcessStages, List<enumProcessStage> onlyProcessStages);

        IMessageLeaf getMessageLeafById(int messageId);

		void updateNextProcessStage(int messageId, enumProcessStage nextProcessStage);
		void addMessageContents(int messageId, ULMessagePartsCollection newMessageStore);
		void addMessageLog(int messageId, enumProcessStage processStage, ULMessageLog newLogEntry);
		void setMessageProcessState(int messageId, enumProcessStage processStage, enumProcessStageStatus processStatus);
		void addMessageSatellite(int messageId, ULMessageInfoSatellite satellite);
		int sendMessageReceipt(ULMessageInfoReceipt satMessageInfoReceipt, Stream receiptContents);
		void addMessageReceiptReceived(int receivedReceiptMessageId, ULMessageInfoReceipt satMessageInfoReceipt);
		void setMessageAttentionNeeded(int messageId, bool attentionNeeded);
		void setMessagePausedState(int messageId, DateTime processingPausedUntil);
		void setMessageErrorState(int messageId, bool errorState);
		void setMessageSenderName(int messageId, string name);
		void setMessageReceiverName(int messageId, string name);
		IList<int> addMessageChildren(int messageId, IEnumerable<ULMessageOutInfo> messageOutInfo);
		void setMessageOutgoingFlag(int messageId);
		int? getMessagesByPayloadMessageId(string uuid, enumEndpointType endpointType, int endpointId);
		IList<int> getMessagesByEbxmlMessageId(string ebxml_message_id);
		int? getLastMessageIdFromIntegrationByEbxmlMessageId(string ebxml_message_id);
		/// <summary>
		/// The newly found duplicate's id comes first and the original message's id second;
		/// swapping them marks the wrong message.
		/// </summary>
		void setMessageDuplicate(int newDuplicateMessageId, int originalMessageId);
		IList<ULpartner> getPartnersWithCPA();
		void updateMessageInfoTransport(int messageId, ULMessageInfoTransport messageInfoTransport);
		IList<int> getMessagesWithExpiredTransport();
		void setMessageSentTime(int messageId, DateTime sentTime);
		bool updateSMSLinkMessageStatus(int smsOutgoingId, enumSMSStatus status, DateTime statusTime);
		bool updateSMSPsMessageStatus(string reference, enumSMSStatus status, string statusText, DateTime statusTime);
		enumProcessStage getNextProcessStage(int messageId);
		bool getIsProcessing(int messageId);
		void addStartupLog(enumStartupActionType startupType, string description);
		ULMessageId getLatestReceivedEbxmlMessageByConversationId(string conversationId);
		ULMessageId getMessageByHddAdapterFileInfo(string fileName, string directory, DateTime fileCreateTime);
		/// <summary>
		/// The attachment part number places the attachment message within the main message.
		/// </summary>
		void CombineMainMessageWithAttachment(ULMessageId mainMessageId, ULMessageId attachmentMessageId, int attachmentPartNumber);
		ULMessageId GetAttachmentIdFromAttachmentData(string data_key, string data_value);

		/// <summary>
		/// IDbLock extends IDisposable, so the caller must dispose the returned lock.
		/// </summary>
		IDbLock GetDbLock();

		int GetServerReload();
        ScheduleEntry GetScheduleEntry(int scheduleEntryId);
        void UpdateScheduleEntry(ScheduleEntry scheduleEntry);

		/// <summary>
		/// Each argument names an amount added to the processed, in-process and fetched message
		/// counters.
		/// </summary>
		void UpdateServiceInfo(int addedMsgProcessDone, int addedMsgProcess, int addedMsgFetched);
		void UpdateServiceInfoThreads(int maxThreads);

		void RunCleanupProcess();
	}
}
