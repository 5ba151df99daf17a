/*
 * Data-access methods for the message store, run against the LINQ to SQL context in DC. They
 * create outgoing child messages under a parent, record send times and transport retry pauses,
 * apply SMS delivery status reports to receipts, log service startup, link attachments to main
 * documents, and read folder counts and message headers. Most write methods open a scope from
 * TX(), stage changes on DC, call SubmitChanges and reach tx.Complete only at the end, so an
 * exception before that leaves the scope uncompleted. Several writes finish by recomputing the
 * master's status through updateMessageMasterStatus. The header readers share
 * getMessageHeadersByDateQuery, and getMessageHeadersByDate materialises that query into
 * ULMessageHeader objects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Unique.Common.Modules.WindowsService_v1;
using System.Globalization;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// ----------------------------------------------------------------------------------------------------
    /// <summary>
    /// Handling av Unique Link
    /// </summary>
    /// <remarks>
    /// Skriver mot database uniquelink
    /// </remarks>
    /// ----------------------------------------------------------------------------------------------------
    public partial class DataLayerUL : DataLayerBase<linqUniqueLinkDataContext>
    {
        /// <summary>
        /// Legg til underordnet med MessageMaster som foreldre
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="messageOutInfo"></param>
        /// <returns></returns>
        public IList<int> addMessageChildren(ULMessageId messageId, IEnumerable<ULMessageOutInfo> messageOutInfo)
        {
            // All the children share this one scope, together with their processes, contents, log
            // entries and satellites. If any step throws before tx.Complete, the scope is disposed
            // without being completed.
            using (TransactionScope tx = TX())
            {
                // Only a null sequence is rejected. An empty sequence still stamps the parent,
                // submits and recomputes the master status, then returns an empty list.
                if (messageOutInfo == null)
                    throw new Exception("messageOutInfo is null in addMessageChildrenImpl");

                Collection<int> retval = new Collection<int>();

                // Every child created below is attached to this parent's master. Both the parent
                // and its master get a new modification time.
                message messageMain = this.getMessage(messageId);
                messageMain.last_modified = DateTime.Now;
                messageMain.message_master.last_modified = DateTime.Now;

                // Keep track of messages added
                Collection<message> messageChildrenLst = new Collection<message>();

                // Oppdater antall blad i MessageMaster (ikke 100% presist, men god nok, og bedre enn å lese inn og regne det ut, eller å regne det ut selv hver gang dette tallet trengs
                if (messageOutInfo.Count() > 1)
                {
                    // The leaf count rises by one less than the number of children. For example, 3
                    // children add 2, while 0 or 1 child leaves it unchanged. Each Count() call
                    // enumerates messageOutInfo again.
                    messageMain.message_master.cache_leaf_count += messageOutInfo.Count() - 1;
                }

                // Construct child messages
                foreach (ULMessageOutInfo messageInfo in messageOutInfo)
                {
                    // Each child points back to the parent through parent_message_id, is marked
                    // outgoing and starts with cache status InProcess.
                    message messageChild = new message();
                    messageChild.last_modified = DateTime.Now;
                    messageChild.created_time = DateTime.Now;
                    messageChild.message_master = messageMain.message_master;

                    // date_next_process_stage_changed settes her, for å reflektere tiden meldingen ble opprettet. Brukes av loopen i tjenesten
                    messageChild.next_process_stage = EnumSerializer<enumProcessStage>.convertEnum(messageInfo.NextProcessStage);
                    messageChild.date_next_process_stage_changed = DateTime.Now;

                    // The child's first stage is taken from the parent's next stage, not from the
                    // child's own NextProcessStage.
                    messageChild.first_process_stage = messageMain.next_process_stage;
                    messageChild.parent_message_id = messageMain.message_id;
                    messageChild.is_outgoing_message = true;
                    messageChild.cache_status = EnumSerializer<enumMessageStatus>.convertEnum(enumMessageStatus.InProcess);

                    // Keep track of messages added
                    messageChildrenLst.Add(messageChild);

                    // Make message persistent
                    this.DC.messages.InsertOnSubmit(messageChild);
                    // Submitting inside the loop makes the database assign
                    // messageChild.message_id. That id is needed for the process state, contents,
                    // receipt satellites and the returned list.
                    this.DC.SubmitChanges();

                    // Sett MessageProcess, hvis noe skal gjøres med meldingene
                    if (messageInfo.NextProcessStage != enumProcessStage.None)
                        this.setMessageProcessState(messageChild.message_id, messageInfo.NextProcessStage, enumProcessStageStatus.NotStarted, false);

                    // Legg til innhold i meldingen
                    if (messageInfo.NewContents != null)
                        this.addMessageContents(messageChild.message_id, messageInfo.NewContents);

                    // Legg til log-entry
                    if ((messageInfo.LogEntry != null) && (messageInfo.LogEntry.LogText != null) && messageInfo.NextProcessStage != enumProcessStage.None)
                    {
                        // A log entry is written only when the child also has a next stage other
                        // than None. It is attached to the process for LogEntryProcessStage,
                        // fetched or created by getMessageProcessCreate, and that process is
                        // marked ProcessComplete.
                        message_process process = this.getMessageProcessCreate(messageChild, messageInfo.LogEntryProcessStage, false);

                        process.process_status = EnumSerializer<enumProcessStageStatus>.convertEnum(enumProcessStageStatus.ProcessComplete);

                        message_log log = new message_log();
                        log.created_time = DateTime.Now;
                        log.log_text = messageInfo.LogEntry.LogText;

                        process.message_logs.Add(log);
                    }

                    // Legg til eventuelle satellitter
                    if (messageInfo.Satellites != null)
                    {
                        // Receipt satellites are pointed at the new child's id before they are
                        // stored, so any ReceiptForMessageId the caller set is overwritten.
                        foreach (ULMessageInfoSatellite satellite in messageInfo.Satellites)
                        {
                            if (satellite is ULMessageInfoReceipt)
                            {
                                ((ULMessageInfoReceipt)satellite).ReceiptForMessageId = messageChild.message_id;
                            }

                            this.addSatellite(messageChild, satellite);
                        }
                    }
                }

                // Flushes the process states, logs and satellites staged after the last per-child
                // submit, so the master status is recomputed from stored data.
                this.DC.SubmitChanges();

                // Oppdater message master status -- muligens ikke nødvendig, men for å være sikker...
                this.updateMessageMasterStatus(messageMain.message_master_id);

                // Fill return messageId array
                foreach (message child in messageChildrenLst)
                {
                    // Ids are read after all the submits and come back in the same order as
                    // messageOutInfo.
                    retval.Add(child.message_id);
                }

                // Fullfør transaksjon
                tx.Complete();

                return retval;
            }
        }

        /// <summary>
        /// Sett IsOutgoing flag på meldingen
        /// </summary>
        /// <param name="messageId"></param>
        public void setMessageOutgoingFlag(ULMessageId messageId)
        {
            using (TransactionScope tx = TX())
            {
                message message = this.getMessage(messageId);

                // The flag is only ever set to true here, so repeated calls leave the same state.
                message.is_outgoing_message = true;

                this.DC.SubmitChanges();

                tx.Complete();
            }
        }

        /// <summary>
        /// Oppdater informasjon rundt transport
        /// </summary>
        /// <param name="messageId"></param>
        protected void updateMessageInfoTransportDateIndex(ULMessageId messageId)
        {
            // Sets the destination transport's date_processing_paused_until to the send or
            // last-resend time plus the retry wait.
            using (TransactionScope tx = TX())
            {
                message message = this.getMessage(messageId);

                // Unsent messages and messages without a destination transport are left unchanged.
                // Complete is still called on these early exits, because disposing a
                // TransactionScope without Complete rolls back the transaction it belongs to.
                if (message.date_sent == null)
                {
                    tx.Complete();
                    return;
                }

                message_info_transport messageInfoTransport = message.DestinationTransport();

                if (messageInfoTransport == null)
                {
                    tx.Complete();
                    return;
                }

                // A pause is set only while the transport is not done, retries are allowed (max
                // above 0) and the counter has not passed the maximum. A counter equal to the
                // maximum still qualifies.
                if (messageInfoTransport.is_transport_done != true && messageInfoTransport.max_number_retries > 0 && messageInfoTransport.counter_retries <= messageInfoTransport.max_number_retries)
                {
                    DateTime retryFrom;

                    if (messageInfoTransport.date_last_resent == null)
                        retryFrom = message.date_sent.Value;
                    else
                        retryFrom = messageInfoTransport.date_last_resent.Value;

                    // For example, sent at 12:00:00, never resent and a wait of 300 seconds gives
                    // a pause until 12:05:00. After a resend at 12:07:00 the pause runs until
                    // 12:12:00. When the condition fails, the old pause value is kept.
                    messageInfoTransport.date_processing_paused_until = retryFrom.AddSeconds(messageInfoTransport.retry_wait_time_seconds);
                }

                this.DC.SubmitChanges();

                tx.Complete();
            }
        }

        /// <summary>
        /// Oppdater informasjon om transport
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="messageInfoTransport"></param>
        public void updateMessageInfoTransport(ULMessageId messageId, ULMessageInfoTransport messageInfoTransport)
        {
            // Replaces the message's destination transport with one built from the UL object, then
            // recomputes the retry pause from it.
            using (TransactionScope tx = TX())
            {
                message message = this.getMessage(messageId);

                message_info_transport existingTransport = message.DestinationTransport();

                // Slett eventuelt forrige info.
                if (existingTransport != null)
                {
                    // The branch depends on the existing row's message_info type. If the type is
                    // not DestinationTransport, its message_info row is marked deleted. Otherwise
                    // the transport record itself is queued for deletion.
                    if (existingTransport.message_info.message_info_type != (byte)enumMessageInfoSatelliteType.DestinationTransport)
                        existingTransport.message_info.MarkDeleted();
                    else
                        this.DC.message_info_transports.DeleteOnSubmit(existingTransport);
                }

                // fromUL copies the UL values onto a fresh entity, which is then attached to the
                // message as a DestinationTransport satellite.
                message_info_transport transport = IPopulateHelper.fromUL<message_info_transport, ULMessageInfoTransport>(new message_info_transport(), messageInfoTransport);

                message.AddSatellite(transport, enumMessageInfoSatelliteType.DestinationTransport, false);

                // Submitted first so the pause calculation, which reloads the message and calls
                // DestinationTransport, works on the newly stored transport.
                this.DC.SubmitChanges();

                // Index settes i en egen transaksjon, siden den kan feile på grunn av avrunding av millisekunder
                this.updateMessageInfoTransportDateIndex(messageId);

                tx.Complete();
            }
        }

        /// <summary>
        /// Sett sendt-tidspunket for meldingen, uavhengig av transporttype
        /// (kalles når meldingen er overlevert til SMTP-server, fysisk printer, fax-driver etc.)
        /// </summary>
        /// <param name="messageId"></param>
        /// <param name="sentTime"></param>
        public void setMessageSentTime(ULMessageId messageId, DateTime sentTime)
        {
            using (TransactionScope tx = TX())
            {
                message message = this.getMessage(messageId);

                // sentTime is stored as given. It is not compared with any earlier send time or
                // with the current time.
                message.date_sent = sentTime;

                // Submitted before the pause calculation, which reads date_sent when no resend
                // time is recorded.
                this.DC.SubmitChanges();

                // Index settes i en egen transaksjon, siden den kan feile på grunn av avrunding av millisekunder
                this.updateMessageInfoTransportDateIndex(messageId);

                tx.Complete();
            }
        }

        /// <summary>
        /// Oppdater SMSLink melding med ny status
        /// </summary>
        /// <param name="smsOutgoingId"></param>
        /// <param name="status"></param>
        /// <param name="statusTime"></param>
        /// <param name="messagesModified"></param>
        /// <returns></returns>
        public bool updateSMSLinkMessageStatus(int smsOutgoingId, enumSMSStatus status, DateTime statusTime, out List<int> messagesModified)
        {

            // Every message_info_smslink row with this outgoing id gets the new status. Then any
            // SMS-link receipt on each affected message is set positive or negative.
            using (TransactionScope tx = TX())
            {
                // The out list is assigned before any return. It holds each affected message id
                // once.
                messagesModified = new List<int>();

                IQueryable<message_info_smslink> smsLinkQuery = from a in this.DC.message_info_smslinks where a.sms_outgoing_id == smsOutgoingId select a;

                // When no row matches, the method returns false with nothing changed, but the
                // scope is still completed.
                if (!smsLinkQuery.Any())
                {
                    tx.Complete();
                    return false;
                }

                // Several rows can share one outgoing id. Contains keeps the ids distinct, so rows
                // for messages 7, 7 and 9 give [7, 9].
                foreach (message_info_smslink info in smsLinkQuery)
                {
                    info.status = EnumSerializer<enumSMSStatus>.convertEnum(status);
                    info.status_time = statusTime;

                    if (!messagesModified.Contains(info.message_info.message_id))
                        messagesModified.Add(info.message_info.message_id);
                }

                // Fanger opp eventuelle dupliserte referanser
                this.DC.SubmitChanges();

                // The query is enumerated again after the submit, so each row is visited a second
                // time. A message with two matching rows has its receipt set and its master
                // recomputed twice.
                foreach (message_info_smslink info in smsLinkQuery)
                {
                    message message = this.getMessage(info.message_info.message_id);

                    // Only the first receipt whose type matches the SMS-link receipt type is
                    // considered.
                    message_info_receipt receipt = message.MessageInfoReceipt().Where(a => a.receipt_type == EnumSerializer<enumMessageReceiptType>.convertEnum(enumMessageReceiptType.Smslink)).FirstOrDefault();

                    // Because of the null check, a message without a matching receipt skips the
                    // switch and only has its master status recomputed.
                    if (receipt != null)
                    switch (status)
                    {
                        case enumSMSStatus.Transmission: // Sendt til NHN = Sendt
                            receipt.receipt_status = EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.ReceivedPositive);
                            break;
                        case enumSMSStatus.NotStarted: // Ikke oppdatere
                            break;
                        default: // Alt annet er feilstatus
                            receipt.receipt_status = EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.ReceivedNegative);
                            break;
                    }

                    // Runs once per matching row, not once per distinct message in
                    // messagesModified.
                    this.updateMessageMasterStatus(message.message_master_id);
                }

                tx.Complete();

                return true;
            }
        }

        /// <summary>
        /// Oppdater PSWinCom melding med ny status
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="status"></param>
        /// <param name="statusText"></param>
        /// <param name="statusTime"></param>
        /// <param name="messagesModified"></param>
        /// <returns></returns>
        public bool updateSMSPsMessageStatus(string reference, enumSMSStatus status, string statusText, DateTime statusTime, out List<int> messagesModified)
        {

            // Follows the same two-pass flow as updateSMSLinkMessageStatus, but is keyed on a
            // string reference and also stores statusText.
            using (TransactionScope tx = TX())
            {
                messagesModified = new List<int>();

                // The equality is translated to SQL, so matching follows the database column's
                // collation rules.
                IQueryable<message_info_sms_psw> smsPsQuery = from a in this.DC.message_info_sms_psws where a.reference == reference select a;

                if (!smsPsQuery.Any())
                {
                    tx.Complete();
                    return false;
                }

                foreach (message_info_sms_psw info in smsPsQuery)
                {
                    info.status = EnumSerializer<enumSMSStatus>.convertEnum(status);
                    info.status_text = statusText;
                    info.status_time = statusTime;

                    if (!messagesModified.Contains(info.message_info.message_id))
                        messagesModified.Add(info.message_info.message_id);
                }

                // Fanger opp eventuelle dupliserte referanser
                this.DC.SubmitChanges();

                foreach (message_info_sms_psw info in smsPsQuery)
                {
                    message message = this.getMessage(info.message_info.message_id);

                    // Looks up the receipt type belonging to this status source, not the SMS-link
                    // type used in updateSMSLinkMessageStatus.
                    message_info_receipt receipt = message.MessageInfoReceipt().Where(a => a.receipt_type == EnumSerializer<enumMessageReceiptType>.convertEnum(enumMessageReceiptType.PsWinCom)).FirstOrDefault();

                    if (receipt != null)
                    switch (status)
                    {
                        case enumSMSStatus.Transmission: // Sendt til NHN = Sendt
                            receipt.receipt_status = EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.ReceivedPositive);
                            break;
                        case enumSMSStatus.NotStarted: // Ikke oppdatere
                            break;
                        default: // Alt annet er feilstatus
                            receipt.receipt_status = EnumSerializer<enumMessageReceiptStatus>.convertEnum(enumMessageReceiptStatus.ReceivedNegative);
                            break;
                    }

                    // As in the SMS-link variant, the master is recomputed once for each matching
                    // row.
                    this.updateMessageMasterStatus(message.message_master_id);
                }

                tx.Complete();

                return true;
            }
        }

        /// <summary>
        /// Returnerer neste prosesstadium for en gitt melding
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns></returns>
        public enumProcessStage getNextProcessStage(ULMessageId messageId)
        {
            // Read-only: converts the stored stage byte back to the enum without opening a TX()
            // scope.
            message message = this.getMessage(messageId);
            return EnumSerializer<enumProcessStage>.convertEnum(message.next_process_stage);
        }

        /// <summary>
        /// Returnerer om meldingen trenger videre prosessering
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns></returns>
        public bool getIsProcessing(ULMessageId messageId)
        {
            message message = this.getMessage(messageId);
            // This reads the message's own date_processing_paused_until, not the transport field
            // set in updateMessageInfoTransportDateIndex. For example, a pause until 12:05 checked
            // at 12:03 gives false, and from 12:05 on gives true, because only a strictly later
            // pause blocks.
            if (message.next_process_stage == (byte)enumProcessStage.None)
                return false;
            if (message.date_processing_paused_until != null)
            {
                if (message.date_processing_paused_until.Value.CompareTo(DateTime.Now) > 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Logg oppstart/avslutning av programmet
        /// </summary>
        /// <param name="startupType"></param>
        /// <param name="description"></param>
        public void addStartupLog(enumStartupActionType startupType, string description)
        {
            // Inserts one startup or shutdown row and submits straight away, without a TX() scope.
            // A null description is stored as an empty string.
            log_service_startup log = new log_service_startup();
            log.date_created = DateTime.Now;

            log.action_type = EnumSerializer<enumStartupActionType>.convertEnum(startupType);
            log.action_description = description == null ? "" : description;

            this.DC.log_service_startups.InsertOnSubmit(log);

            this.DC.SubmitChanges();
        }

        /// <summary>
        /// Koble siste vedlegg til hoveddokumentmelding
        /// </summary>
        /// <param name="mainMessageId"></param>
        /// <param name="attachmentMessageId"></param>
        /// <param name="attachmentPartNumber"></param>
        public void CombineMainMessageWithAttachment(ULMessageId mainMessageId, ULMessageId attachmentMessageId, int attachmentPartNumber)
        {
            // Links the attachment and the main message both ways with MessageInfoLink satellites
            // that carry the same part number.
            message messageMain = this.getMessage(mainMessageId);
            message messageAtt = this.getMessage(attachmentMessageId);

            // Koble hoveddokument både vei
            message_info_link linkToAtt = new message_info_link();
            linkToAtt.link_type = EnumSerializer<enumMessageInfoLinkType>.convertEnum(enumMessageInfoLinkType.LinkToAttachment);
            linkToAtt.message_id = (int)attachmentMessageId;
            linkToAtt.message_part_number = attachmentPartNumber;
            messageMain.AddSatellite(linkToAtt, enumMessageInfoSatelliteType.MessageInfoLink, false);

            message_info_link linkToMain = new message_info_link();
            linkToMain.link_type = EnumSerializer<enumMessageInfoLinkType>.convertEnum(enumMessageInfoLinkType.LinkToMainMessage);
            linkToMain.message_id = (int)mainMessageId;
            linkToMain.message_part_number = attachmentPartNumber;
            messageAtt.AddSatellite(linkToMain, enumMessageInfoSatelliteType.MessageInfoLink, false);

            // Oppdater message masters
            messageMain.message_master.cache_attachment_count += 1;
            // The attachment's master is hidden, and the main master's count rises by one on every
            // call, so linking the same pair twice counts the attachment twice.
            messageAtt.message_master.is_hidden = true;

            // There is no TX() scope here; both links, the count and the hidden flag go in this
            // single SubmitChanges.
            this.DC.SubmitChanges();
        }

        /// <summary>
        /// Hent MessageMasterId for en gitt MessageId
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns></returns>
        public int GetMessageMasterId(int messageId)
        {
            // Loads the message by plain int id and returns only its master id.
            message message = this.getMessage(messageId);

            return message.message_master_id;
        }

        /// <summary>
        /// Oversikt over alle mapper, med antall meldinger
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<ULMessageFolder> getMessageFolders()
        {
            ObservableCollection<ULMessageFolder> retval = new ObservableCollection<ULMessageFolder>();

            // Loops over byte values from Inbox to Outbox and from InProcess to Verifying. Every
            // value between the bounds gets a folder, boxes in the outer loop. With b box values
            // and s status values this runs b×s COUNT queries and returns b×s folders.
            for (byte box = (byte)enumMessageBoxType.Inbox; box <= (byte)enumMessageBoxType.Outbox; box++)
            {
                for (byte status = (byte)enumMessageStatusType.InProcess; status <= (byte)enumMessageStatusType.Verifying; status++)
                {
                    // Each iteration gets fresh locals for the lambda to capture, and Count runs
                    // the query immediately.
                    byte box2 = box;
                    byte status2 = status;

                    int messageCount = this.DC.message_masters.Where(a => (a.cache_box == box2) && (a.cache_status == status2)).Count();

                    ULMessageFolder folder = new ULMessageFolder();
                    folder.MessageBoxType = EnumSerializer<enumMessageBoxType>.convertEnum(box2);
                    // The byte comes from the enumMessageStatusType range but is converted through
                    // enumMessageStatus, so the folder gets whichever enumMessageStatus member has
                    // that byte value.
                    folder.MessageStatus = EnumSerializer<enumMessageStatus>.convertEnum(status2);

                    folder.Count = messageCount;

                    retval.Add(folder);
                }
            }

            return retval;
        }

        /// <summary>
        /// Returnerer headere, pr MessageMaster
        /// </summary>
        /// <param name="messageBoxType"></param>
        /// <param name="messageStatusType"></param>
        /// <param name="position"></param>
        /// <param name="limit">0=ingen grense</param>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public ObservableCollection<ULMessageHeader> getMessageHeaders(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText)
        {
            // Passes default(DateTime), which is DateTime.MinValue, as both date bounds to the
            // date-filtered variant.
            return getMessageHeadersByDate(messageBoxType, messageStatusType, position, limit, searchText, default(DateTime), default(DateTime));
        }

        /// <summary>
        /// Removes from: and to: tokens from the search text and returns the date in each through
        /// the out parameters.
        /// </summary>
        private string ParseSearchText(string text, out DateTime? from, out DateTime? to)
        {
            from = to = null;

            // Only lower-case from and to match. A date is four, two and two digits, with an
            // optional THH:mm:ss. A token that matches the pattern but is not a real date makes
            // DateTime.Parse throw FormatException.
            string pattern = "(?<type>from|to):(?<date>\\d{4}-\\d{2}-\\d{2}(T\\d{2}:\\d{2}:\\d{2})?)";

            Match datematch = Regex.Match(text, pattern);
            // Each pass removes the matched token and searches the shortened text again, ending
            // when none is left. If a type appears twice, the later token in the text wins.
            while (datematch.Success)
            {
                DateTime date = DateTime.Parse(datematch.Groups["date"].Value, CultureInfo.InvariantCulture);
                string type = datematch.Groups["type"].Value;
                if (type == "from")
                {
                    from = date;
                }
                else // to
                {
                    to = date;
                }

                // Fjern fra søketekst
                int m_index = datematch.Index;
                int m_length = datematch.Length;

                string newText = string.Empty;
                if (m_index > 0)
                {
                    newText = text.Substring(0, m_index);
                }

                if (m_index + m_length < text.Length)
                {
                    newText += text.Substring(m_index + m_length);
                }

                text = newText;

                // Hent neste
                datematch = Regex.Match(text, pattern);
            }

            // When no token matched, the text comes back unchanged and both out values stay null.
            return text;
        }

        /// <summary>
        /// Counts in the database with the same query builder the header list uses, with position 0
        /// and a null search text, without loading any rows.
        /// </summary>
        public int getMessageHeaderCount(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int limit, DateTime dateFrom, DateTime dateTo)
        {
            IQueryable<message_master> query = getMessageHeadersByDateQuery(messageBoxType, messageStatusType, 0, limit, null, dateFrom, dateTo);
            return query.Count();
        }
        /// <summary>
        /// Returnerer headere, pr MessageMaster
        /// </summary>
        /// <param name="messageBoxType"></param>
        /// <param name="messageStatusType"></param>
        /// <param name="position"></param>
        /// <param name="limit">0=ingen grense</param>
        /// <param name="searchText"></param>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <returns></returns>
        public ObservableCollection<ULMessageHeader> getMessageHeadersByDate(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, int position, int limit, string searchText, DateTime from, DateTime to)
        {

            // The query stays deferred until the foreach below enumerates it.
            IQueryable<message_master> queryMessageMaster = getMessageHeadersByDateQuery(messageBoxType, messageStatusType, position, limit, searchText, from, to);

            ObservableCollection<ULMessageHeader> retval = new ObservableCollection<ULMessageHeader>();

            // Execute query and populate ul list.
            // every message master belonging to a list row will be selected here.
            foreach (message_master messageMaster in queryMessageMaster)
            {
                ULMessageHeader header = new ULMessageHeader();
                messageMaster.populateToUL(header);

                // Masters with more than one message get To cleared, and Sent keeps whatever
                // populateToUL set. Single-message masters run one more query: Sent becomes the
                // first send date of a non-deleted message, or null when there is none.
                if (header.MessageCount > 1)
                {
                    header.To = null;
                }
                else
                {
                    header.Sent = (DateTime?)(from m in messageMaster.messages where m.date_sent != null && m.is_deleted == false select m.date_sent).FirstOrDefault();
                }
                retval.Add(header);
            }

            return retval;
        }


        /// <summary>
        /// Hent del av meldingshode for en multimelding
        /// </summary>
        /// <param name="messageMasterId"></param>
        /// <returns></returns>
        public ULMessageMultiList getMessageMultiHeader(ULMessageMasterId messageMasterId)
        {
            // Selects the master's messages whose own messages collection is empty.
            IQueryable<message> query = from a in this.DC.messages
                                        where (a.message_master_id == messageMasterId) && (a.messages.Count == 0)
                                        select a;

            // Count runs as its own query, and the loop below runs the selection again. With no
            // matching message, the method throws an exception that names the master id.
            int count = query.Count();
            if (count == 0)
                throw new Exception(string.Format("Lookup on message failed in getMessageMultiHeader - messageMasterId: {0}", messageMasterId));

            ULMessageMultiList retval = null;

            foreach (message message in query)
            {
                // The list is created from the first message's master. Each entry then copies its
                // master's fields and overrides the status and id with the message's own values.
                if (retval == null)
                {
                    retval = new ULMessageMultiList();
                    message.message_master.populateToUL(retval);

                    // To is cleared on the list, as getMessageHeadersByDate does for masters with
                    // more than one message.
                    retval.To = null;
                    retval.Messages = new ObservableCollection<ULMessageMultiHeader>();
                }

                ULMessageMultiHeader header = new ULMessageMultiHeader();
                message.message_master.populateToUL(header);

                header.MessageStatus = EnumSerializer<enumMessageStatus>.convertEnum(message.cache_status);
                header.MessageId = message.message_id;

                retval.Messages.Add(header);
            }

            return retval;
        }
    }
}
