/*
 * Shared machinery for every processing stage of a stored message. ProcessMessage logs the start
 * and hands control to the subclass's CallCorrectHandler. The stage then ends through one of the
 * finishing methods, each of which stores contents and satellites, marks this stage finished, sets
 * the next stage and appends the collected log output to the message log. Receipts are sent and
 * registered under static locks shared by all stages in the process. Deenveloped partner messages
 * are finished through FinishProcessingDeenvelopedMessage, which registers, sends and stores
 * receipts before moving the message on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public abstract class ProcessBase : MessageLeafWrapper, IMessageProcess
    {
        /// <summary>
        /// Static, so one lock covers receipt sending by every process instance, not just this one.
        /// </summary>
        private static readonly object lockSendReceipt = new object();
        private static readonly object lockRegisterReceivedReceipt = new object();
        private readonly IBusinessLayer _backend;
        /// <summary>
        /// Gathers this run's log lines; log.Output is what the finishing methods store as the
        /// message log.
        /// </summary>
        protected readonly Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.LogOutputStringBuilder.Wrapper log;

        public enumProcessStage ProcessStage { get; private set; }

        /// <summary>
        /// Not set by the constructor, so it is null until FinishedIncomingProcessing or a subclass
        /// assigns it.
        /// </summary>
        public virtual List<int> OutgoingMessages { get; protected set; }

        protected ProcessBase(enumProcessStage processStage, IMessageLeaf messageLeaf, IBusinessLayer backend, Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.LogOutputStringBuilder.Wrapper log)
            : base(messageLeaf)
        {
            ProcessStage = processStage;
            _backend = backend;
            this.log = log;
        }

        public virtual void ProcessMessage()
        {
            log.Log.Info(string.Format("Started process ({0}) on message id ({1}).", ProcessStage, Message.MessageId));

            CallCorrectHandler();
        }

        protected abstract void CallCorrectHandler();

        /// <summary>
        /// Moves to the given stage without storing any new contents or satellites.
        /// </summary>
        protected void FinishedProcessing(enumProcessStage nextProcessStage)
        {
            FinishedProcessing(null, null, nextProcessStage);
        }

        /// <summary>
        /// Ends active processing with the given satellites, without stamping a sent time: the
        /// message waits in an outbox to be fetched.
        /// </summary>
        protected void FinishedProcessing(IEnumerable<ULMessageInfoSatellite> newSatellites)
        {
            FinishedProcessing(newSatellites, null, enumProcessStage.None);
        }

        /// <summary>
        /// With nextProcessStage None the log says active processing is complete; otherwise it
        /// names the next stage. The log is written to the backend last, so it includes this finish
        /// line.
        /// </summary>
        protected void FinishedProcessing(IEnumerable<ULMessageInfoSatellite> newSatellites, ULMessagePartsCollection messageParts, enumProcessStage nextProcessStage)
        {
            FinishedProcessingInternal(newSatellites, messageParts, nextProcessStage);

            var msg = string.Format("Finished process ({0}) on message id ({1}). ", ProcessStage, Message.MessageId);
            if (nextProcessStage == enumProcessStage.None)
                msg += "Active processing of message is now completed.\r\n\r\n";
            else
                msg += string.Format("Moving message to next process ({0}).\r\n\r\n", nextProcessStage);
            log.Log.Info(msg);

            Backend.addMessageLog(Message.MessageId, ProcessStage, new ULMessageLog(log.Output));
        }

        /// <summary>
        /// Unlike FinishedProcessing with satellites, this also stamps the sent time from the local
        /// clock, which marks the message as sent rather than leaving it waiting in an outbox.
        /// </summary>
        protected void CompletedProcessing(IEnumerable<ULMessageInfoSatellite> newSatellites)
        {
            FinishedProcessingInternal(newSatellites, null, enumProcessStage.None);

            Backend.setMessageSentTime(Message.MessageId, DateTime.Now);

            log.Log.Info(string.Format("Finished process ({0}) on message id ({1}). Active processing of message is now completed.", ProcessStage, Message.MessageId));

            Backend.addMessageLog(Message.MessageId, ProcessStage, new ULMessageLog(log.Output));
        }

        /// <summary>
        /// Ends incoming processing by splitting the message. The backend returns the ids of the
        /// child messages made from outInfo, and these are kept in OutgoingMessages and counted in
        /// the log.
        /// </summary>
        internal virtual void FinishedIncomingProcessing(IEnumerable<ULMessageOutInfo> outInfo)
        {
            FinishedProcessingInternal(null, null, enumProcessStage.None);

            OutgoingMessages = new List<int>(Backend.addMessageChildren(Message.MessageId, outInfo));

            log.Log.Info(string.Format("Finished process ({0}) on message id ({1}) and finished incoming processing of this message. Message was split into ({2}) outgoing message(s).\r\n\r\n", ProcessStage, Message.MessageId, OutgoingMessages.Count));

            Backend.addMessageLog(Message.MessageId, ProcessStage, new ULMessageLog(log.Output));
        }

        /// <summary>
        /// Order matters: contents and satellites are stored before the stage is marked Finished
        /// and the next stage is set, so a failure while storing leaves the stage unfinished. Null
        /// contents or null satellites are skipped.
        /// </summary>
        protected void FinishedProcessingInternal(IEnumerable<ULMessageInfoSatellite> newSatellites, ULMessagePartsCollection messageParts, enumProcessStage nextProcessStage)
        {
            if (messageParts != null)
                Backend.addMessageContents(Message.MessageId, messageParts);

            if (newSatellites != null)
                foreach (var satellite in newSatellites)
                    Backend.addMessageSatellite(Message.MessageId, satellite);

            Backend.setMessageProcessState(Message.MessageId, ProcessStage, enumProcessStageStatus.Finished);
            Backend.updateNextProcessStage(Message.MessageId, nextProcessStage);
        }

        /// <summary>
        /// The receipt is first created in the backend as a message of its own. The returned id,
        /// not this message's id, is where the receipt XML and satellites are stored.
        /// </summary>
        protected void SendReceipt(ReceiptMessage r)
        {
            lock (lockSendReceipt)
            {
                log.Log.Info(string.Format("Will send a transport receipt back to the sender of the message. Receipt status ({0}), receipt type ({1}).", r.Receipt.MessageInfoReceipt.ReceiptStatus, r.Receipt.MessageInfoReceipt.ReceiptType));

                var id = Backend.sendMessageReceipt(r.Receipt.MessageInfoReceipt, r.Receipt.Receipt);
                if (r.ReceiptXml == null)
                    throw new Exception("ReceiptXml was null when sending a receipt. Unable to store the receipt xml. Aborting.");

                var mcol = new ULMessagePartsCollection();

                mcol.Message = r.ReceiptXml;
                mcol.MessageStage = enumMessageStage.Received;

                // Rewinds the stream so the whole receipt XML is stored, not only what follows an
                // earlier read.
                mcol.Message.Position = 0;
                Backend.addMessageContents(id, mcol);

                if (r.ReceiptSatellites != null)
                    foreach (var satellite in r.ReceiptSatellites)
                        Backend.addMessageSatellite(id, satellite);

                log.Log.Info("Successfully inserted receipt in outgoing pipeline.");
            }
        }

        /// <summary>
        /// Attaches a receipt received from the partner to the current message: its receipt info,
        /// its satellites and, if present, its XML as deenveloped content. Each of these parts is
        /// optional; only the receipt itself is required.
        /// </summary>
        protected void RegisterReceivedReceipt(ReceiptMessage receipt)
        {
            lock (lockRegisterReceivedReceipt)
            {
                if (receipt == null)
                    throw new Exception("Failed to register a received receipt. ReceiptMessage was null in RegisterReceivedReceipt.");

                if (receipt.Receipt != null && receipt.Receipt.MessageInfoReceipt != null)
                    Backend.addMessageReceiptReceived(Message.MessageId, receipt.Receipt.MessageInfoReceipt);

                if (receipt.ReceiptSatellites != null)
                    foreach (var satellite in receipt.ReceiptSatellites)
                        Backend.addMessageSatellite(Message.MessageId, satellite);

                if (receipt.ReceiptXml != null)
                {
                    var mcol = new ULMessagePartsCollection();

                    mcol.Message = receipt.ReceiptXml;
                    mcol.MessageStage = enumMessageStage.DeenvelopedMessage;

                    Backend.addMessageContents(Message.MessageId, mcol);
                }
            }
        }

        protected void FinishProcessingDeenvelopedMessage(DeenvelopedMessage deenvelopedMessage, List<ULMessageInfoSatellite> satellites, enumEndpointType senderEndpointType, int senderEndpointId)
        {
            // The steps run in a fixed order. Receipts carried in the message are registered,
            // receipts owed to the sender are sent, the payload is turned into contents, the
            // payload's own receipt is registered, and only then is the stage finished.
            if (deenvelopedMessage == null)
                throw new Exception("Deenveloping the message returned an empty result.");

            if (deenvelopedMessage.receivedTransportReceipts != null)
                foreach (var receipt in deenvelopedMessage.receivedTransportReceipts)
                    RegisterReceivedReceipt(receipt);

            if (deenvelopedMessage.TransportReceiptsToSend != null)
                foreach (var receiptToSend in deenvelopedMessage.TransportReceiptsToSend)
                    SendReceipt(receiptToSend);

            ULMessagePartsCollection messageParts = null;
            ReceiptMessage payloadReceipt = null;

            if (deenvelopedMessage.PayloadMessage != null)
                HandlePayloadFromPartner(deenvelopedMessage.PayloadMessage, senderEndpointType, senderEndpointId, satellites, out messageParts, out payloadReceipt);

            // By default the message moves on to NHNMultipartReceipt; StopProcessing ends active
            // processing instead.
            var processStage = enumProcessStage.NHNMultipartReceipt;

            if (deenvelopedMessage.StopProcessing)
                processStage = enumProcessStage.None;

            if (payloadReceipt != null)
                RegisterReceivedReceipt(payloadReceipt);

            FinishedProcessing(satellites, messageParts, processStage);
        }

        /// <summary>
        /// Adds PayloadDetail to the caller's satellites list, so it is saved with the others in
        /// FinishedProcessing. The message type decides which receipt helper runs: APPREC or
        /// FENREREL SMS RECEIPT. Any other type yields no receipt.
        /// </summary>
        private void HandlePayloadFromPartner(PayloadMessage message, enumEndpointType partnerEndpointType, int fromPartnerId, List<ULMessageInfoSatellite> satellites, out ULMessagePartsCollection messageParts, out ReceiptMessage receipt)
        {
            messageParts = null;
            receipt = null;

            if (message == null)
                return;

            messageParts = new ULMessagePartsCollection();

            messageParts.Message = message.Body;
            messageParts.Attachments = new System.Collections.ObjectModel.ObservableCollection<ULMessageStoreAttachment>(message.Attachments);
            messageParts.MessageStage = enumMessageStage.DeenvelopedMessage;

            if (message.PayloadDetail != null)
            {
                satellites.Add(message.PayloadDetail);

                if (message.PayloadDetail.MessageType == "APPREC")
                {
                    log.Log.Info("Message is an application receipt. Will attempt to register the application receipt on the original message.");
                    receipt = AppRecHelper.HandleAppRec(Backend, message.Body, partnerEndpointType, fromPartnerId, satellites, log.Log);
                }

                if (message.PayloadDetail.MessageType == "FENREREL SMS RECEIPT")
                {
                    receipt = FenrerelSmsReceiptHelper.HandleFenrerelSmsReceipt(Backend, message.Body, partnerEndpointType, fromPartnerId, satellites, log.Log);
                }
            }
        }

        protected IBusinessLayer Backend { get { return _backend; } }
    }
}
