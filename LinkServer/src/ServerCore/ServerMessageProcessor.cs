namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    using System.Collections.Generic;
    using Galbemex.Samhandling.Link.LinkBusiness;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
    using System;
    using System.Linq;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using System.Transactions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions;
using Galbemex.Samhandling.Link.LinkServer.Enveloping;

    /// <summary>
    /// This class contains the primary servermethod: .ProcessAllMessages() which fetches and handles all new and outstanding messages.
    /// </summary>
    public class ServerMessageProcessor :
        IMessageProcessor, IDisposable
    {
        #region Private member variables

        /// <summary>
        /// Static, so the last constructed instance decides test mode for every caller of the
        /// static ProcessMessage, including those made through other instances.
        /// </summary>
        private static bool _testMode;
        private readonly bool _runMultiThreaded;
        private readonly IMessageProcessObjectFactory _objectFactory;

        #endregion Private member variables

        #region Constructors

        public ServerMessageProcessor(IMessageProcessObjectFactory objectFactory, bool runMultiThreaded)
            : this(objectFactory, runMultiThreaded, false) { }


        /// <summary>
        /// In test mode exceptions are rethrown after being recorded, and negative transport
        /// receipts are never sent.
        /// </summary>
        public ServerMessageProcessor(IMessageProcessObjectFactory objectFactory, bool runMultiThreaded, bool testMode)
        {
            _objectFactory = objectFactory;
            _testMode = testMode;

            _runMultiThreaded = runMultiThreaded;
        }

        #endregion Constructors

        #region IMessageProcessor members

        /// <summary>
        /// Checks the messages in the database and processes them.
        /// </summary>
        /// <param name="isMasterThread">true if this thread is the master thread. Only the master thread runs the send processes.</param>
        public void ProcessAllMessages(bool isMasterThread)
        {
            DateTime startTime = DateTime.Now;

            // Make sure the process objects are created
            using (ProcessObjectsLock lck = new ProcessObjectsLock(_objectFactory))
            {
                using (IBusinessLayer bs = _objectFactory.CreateBusinessLayer())
                {
                    // Multi-threading
                    if (_runMultiThreaded)
                    {
                        // Keep fetching locked messages until no messages remain OR timeout has passed
                        using (MessageLock msgLock = new MessageLock(bs))
                        {
                            // Each call works for about 20 seconds at most. A message already
                            // started still runs to completion, so the real time can be longer.
                            while (DateTime.Now < startTime.AddSeconds(20))
                            {
                                // A value of zero or less means no message could be claimed for
                                // this thread, which ends the call.
                                int messageId = msgLock.GetLockedMessageId(isMasterThread);
                                if (messageId <= 0)
                                {
                                    // No more messages to process, return...
                                    return;
                                }
                                else
                                {
                                    List<int> dummy;
                                    // Outgoing message ids are dropped here because the loop picks
                                    // up new work from the queue anyway.
                                    ProcessMessage(messageId, isMasterThread, bs, lck.MessageInserter, lck.ProcessFactory, out dummy);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Single threaded - just handle all messages in the messages queue waiting for processing.
                        IList<int> runningMessages = bs.getProcessingMessages();
                        // Runs without any database lock, so it relies on a single processor
                        // working on the queue.
                        foreach (int messageId in runningMessages)
                        {
                            List<int> dummy;
                            ProcessMessage(messageId, true, bs, lck.MessageInserter, lck.ProcessFactory, out dummy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Processes the given messages one by one, together with the outgoing messages they produce.
        /// </summary>
        /// <param name="isMasterMachine">if true this is the master machine (link protocol processes only run on master server)</param>
        /// <param name="messageIds">a list of messages to process</param>
        public void ProcessMessagesStartParam(bool isMasterMachine, List<int> messageIds)
        {
            // Do the standard
            if (messageIds == null)
            {
                // A null list means no specific messages were given, so the normal queue sweep is
                // used instead.
                ProcessAllMessages(isMasterMachine);
                return;
            }

            // The list grows while it is processed because the outgoing messages of each message
            // are appended. Each one is then claimed and processed in the same call.
            while (messageIds.Count > 0)
            {
                LockInfo intendedLock = new LockInfo();
                using (ProcessObjectsLock lck = new ProcessObjectsLock(_objectFactory))
                {
                    using (IBusinessLayer bs = _objectFactory.CreateBusinessLayer())
                    {
                        int messageId;

                        #region Workload distribution logic...

                        // Find next available message to claim
                        using (IDbLock dbLock = bs.GetDbLock())
                        {
                            // Get all existing messages in the lock table
                            List<LockInfo> allLocks = dbLock.LockBegin();

                            // Get all messages
                            List<int> lockedMessages = allLocks.
                                Where(a => a.ResourceType == enumLockResourceType.LGMessageId).
                                Select(a => a.ResourceId).
                                ToList();

                            // If all messages locked then exit...
                            messageId = messageIds.
                                Where(a => !lockedMessages.Contains(a)).
                                FirstOrDefault();
                            // FirstOrDefault yields 0 when every remaining id is locked elsewhere.
                            // The call then returns and leaves those ids unprocessed. An id that
                            // really is 0 would be treated the same way.
                            if (messageId == 0)
                                return;
                            // The id is removed before processing, so a failure does not cause it
                            // to be retried in this call.
                            messageIds.Remove(messageId);

                            // Lock the identified, unlocked, message
                            intendedLock.ResourceType = enumLockResourceType.LGMessageId;
                            intendedLock.TimeoutSeconds = 300;
                            intendedLock.ResourceId = messageId;
                            // The lock is added while the lock table is held by LockBegin. This
                            // keeps the check for existing locks and the new claim together.
                            intendedLock.LockInfoId = dbLock.LockAdd(intendedLock);
                        }
                        #endregion

                        // The lock is removed whatever the outcome. If the process dies, the 300
                        // second timeout frees the message instead.
                        try
                        {
                            // Process the message
                            List<int> outgoingMessages;
                            ProcessMessage(messageId, isMasterMachine,
                                bs, lck.MessageInserter, lck.ProcessFactory, out outgoingMessages);
                            // If processing threw, this line is skipped and outgoing messages are
                            // not followed up. The static ProcessMessage catches most failures, so
                            // an empty list is the usual result then.
                            messageIds.AddRange(outgoingMessages);
                        }
                        finally
                        {
                            // Unlock the message
                            using (IDbLock dbLock = bs.GetDbLock())
                            {
                                dbLock.LockRemove(intendedLock.LockInfoId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Processes one message as if on the master, so send stages also run. Returns the ids of
        /// the outgoing messages it produced.
        /// </summary>
        public List<int> ProcessMessage(int messageId)
        {
            using (ProcessObjectsLock lck = new ProcessObjectsLock(_objectFactory))
            {
                using (IBusinessLayer bs = _objectFactory.CreateBusinessLayer())
                {
                    LockInfo intendedLock = new LockInfo();
                    // The lock row is only needed when other threads or machines may pick up the
                    // same message.
                    if (_runMultiThreaded)
                    {
                        intendedLock.ResourceType = enumLockResourceType.LGMessageId;
                        intendedLock.ResourceId = messageId;
                        intendedLock.TimeoutSeconds = 300; // 5 minutes
                        using (IDbLock dbLock = bs.GetDbLock())
                        {
                            // Make sure all locks are created in a deterministic way
                            dbLock.LockBegin();
                            intendedLock.LockInfoId = dbLock.LockAdd(intendedLock);
                        }
                    }

                    try
                    {
                        List<int> outgoingMessages;
                        ProcessMessage(messageId, true, bs, lck.MessageInserter, lck.ProcessFactory, out outgoingMessages);
                        return outgoingMessages;
                    }
                    finally
                    {
                        // Unlock the message
                        if (_runMultiThreaded)
                        {
                            using (IDbLock dbLock = bs.GetDbLock())
                            {
                                dbLock.LockRemove(intendedLock.LockInfoId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the messages in processing that no other processor currently holds a lock on.
        /// </summary>
        public IEnumerable<int> GetMessagesAvailableForProcessing(bool isMasterMachine)
        {
            // Check for messages to process
            using (IBusinessLayer bs = _objectFactory.CreateBusinessLayer())
            {
                using (IDbLock dbLock = bs.GetDbLock())
                {
                    // Get all existing messages in the lock table
                    List<LockInfo> allLocks = dbLock.LockBegin();

                    // Get all messages
                    List<int> lockedMessages = allLocks.
                        Where(a => a.ResourceType == enumLockResourceType.LGMessageId).
                        Select(a => a.ResourceId).
                        ToList();
                    // Releases the lock table before querying, so the list can already be stale
                    // when it is used. The using block disposes dbLock a second time.
                    dbLock.Dispose();

                    List<enumProcessStage> allowedProcessStages = null;
                    // On a non-master machine the send stages are excluded: only the master runs them.
                    if (!isMasterMachine)
                        allowedProcessStages = SendProcesses;

                    List<int> messages = bs.GetProcessingMessages(lockedMessages, allowedProcessStages, null);

                    return messages;
                }
            }
        }

        #endregion IMessageProcessor members

        #region Local methods

        /// <summary>
        /// This method takes a message id to identify a message to handle, performs all necessary exception handling and invokes the
        /// correct ProcessHandler object through the IProcessFactory.
        /// <br />This method is the real "worker method" of the LinkProtocol Server and performs message processing and receipt sending as the final actions.
        /// </summary>
        /// <param name="messageId">the id of the message to process</param>
        /// <param name="isMasterThread">Whether or not this thread is the master thread.</param>
        internal static void ProcessMessage(int messageId, bool isMasterThread,
            IBusinessLayer backend, IMessageInserter messageInserter, IProcessFactory processFactory,
            out List<int> outgoingMessageIds)
        {
            // Set before the try block so that the catch handlers can record which stage failed.
            // It stays None if the failure happens before the first stage.
            enumProcessStage processStage = enumProcessStage.None;
            outgoingMessageIds = new List<int>();

            LogOutputStringBuilder.Wrapper logWrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Verbose);

            try
            {
                // NOTE: if a message that consists of more than one message was inserted before the configuration was reloaded,
                // problems with the reference/integrity of the encrypted key/crypto object will occur upon unwrapping when the second message is to be
                // processed.

                #region Get the message and check for configuration reload...

                IMessageLeaf message = backend.getMessageLeafById(messageId);
                int serverReload = backend.GetServerReload();

                // The configuration was loaded before a reload was requested. The message is left
                // untouched so it can be retried once the configuration is fresh.
                if (serverReload > LoadedConfiguration.CounterCreateTime)
                {
                    Log.Warn(string.Format("Tried to process message id ({0}) when the loaded configuration should be reloaded. Aborting message processing attempt.", messageId));
                    return;
                }

                #endregion

                // Processes a message starting from where the previous left off
                processStage = message.NextProcessStage;

                // Stages are run one after another until the message reports None or a stop
                // condition is hit. Each stage commits on its own, so a failure leaves the earlier
                // stages done.
                while (processStage != enumProcessStage.None)
                {
                    bool isSendProcess = IsSendProcess(processStage);

                    // Non-master threads stop at the first send stage, which leaves the message
                    // for the master.
                    if (!isMasterThread)
                        if (isSendProcess)
                            break; // Skip all but the master thread

                    // We need to prime this here, otherwise we only get the first output.
                    logWrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Verbose);

                    IMessageProcess processHandler = processFactory.CreateProcessHandler(processStage, message, backend, messageInserter, logWrapper);

                    // Process the message / perform the necessary transaction
                    // NOTE: IMPORTANT: The TX (within the isMasterThread if-statement) must first complete before the receive thread can pass the message
                    // onwards. A message may be processed multiple times if it is continously sent from the receive process before the transaction has completed!
                    using (TransactionScope tx = backend.TX())
                    {
                        // If ProcessMessage throws, Complete is never reached and the stage's
                        // database work is rolled back.
                        processHandler.ProcessMessage();
                        tx.Complete();
                    }

                    // Update the timers
                    if (isSendProcess)
                        backend.UpdateServiceInfo(1, 0, 0);
                    else
                        backend.UpdateServiceInfo(0, 1, 0);

                    // Process outgoing messages if there are any
                    if (processHandler.OutgoingMessages != null)
                        outgoingMessageIds.AddRange(processHandler.OutgoingMessages);

                    // We clean up the instance after every message, since the backend instance is held in a thread static variable inside
                    // LinkDataLayer.Core, and thus hangs around and "uses up" pooled connections until the next message is received.

                    bool messageContentsStillExists = backend.getIsProcessing(messageId);

                    // The message is no longer in processing, for example because it finished or
                    // was removed, so there is no next stage to read.
                    if (!messageContentsStillExists)
                        break;

                    backend.DisposeDataLayer();

                    // Attempt to wait for the finalize thread to complete (these threads tend to build up after a large number of iterations):
                    CGC.CollectWait();

                    // The message is read again because the stage just run changed
                    // NextProcessStage in the database.
                    message = backend.getMessageLeafById(messageId);
                    processStage = message.NextProcessStage;
                }
            }
            catch (TryAgainException tryEx)
            {
                logWrapper.Log.Error(string.Format("TryAgainException while processing message id ({0}).", messageId), tryEx);

                try
                {
                    // Log the logic/exception
                    using (TransactionScope tx = backend.TX())
                    {
                        // Written in its own transaction because the stage's transaction has
                        // already been rolled back.
                        backend.setMessageProcessState(messageId, processStage, enumProcessStageStatus.Failed);
                        backend.addMessageLog(messageId, processStage, new ULMessageLog(logWrapper.Output, true));
                        backend.setMessageAttentionNeeded(messageId, true);

                        // Pause message for a certain time
                        DateTime resumeExecutionDate = DateTime.Now.AddMinutes(tryEx.PausedMinutes);
                        logWrapper.Log.Info(string.Format(
                            "Pausing message for ({0}) minutes. Message will resume execution at ({1}).",
                            tryEx.PausedMinutes, resumeExecutionDate), null);
                        // The message is paused until the computed time. For example, 15 paused
                        // minutes at 10:00 gives a resume time of 10:15.
                        backend.setMessagePausedState(messageId, resumeExecutionDate);

                        tx.Complete();
                    }
                }
                catch (Exception exc)
                {
                    // Errors from recording the failure are logged and not rethrown, so one bad
                    // message does not stop the caller's loop.
                    logWrapper.Log.Error(string.Format("Exception while trying to log an exception that occurred while processing message id ({0})", messageId), exc);
                }

                if (_testMode)
                    throw;
            }
            catch (Exception ex)
            {
                try
                {
                    logWrapper.Log.Fatal(string.Format("Fatal exception while processing message id ({0})", messageId), ex);

                    using (TransactionScope tx = backend.TX())
                    {
                        // Receipts are only produced when the exception explicitly asks for them.
                        if (ex is Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions.SendNegativeTransportReceiptException &&
                            ((SendNegativeTransportReceiptException)ex).SendReceipt && !_testMode)
                        {
                            logWrapper.Log.Info(string.Format("\r\nWill send negative transport receipt to sender of message."));

                            List<EbXmlReceipt> rList = ((SendNegativeTransportReceiptException)ex).CreateReceiptList(logWrapper.Log);

                            List<ReceiptMessage> receiptMessages = CreateLinkReceipts(rList);
                            if (receiptMessages != null)
                            {
                                foreach (ReceiptMessage recMsg in receiptMessages)
                                {
                                    ULMessageReceipt msgReceipt = recMsg.Receipt;
                                    // Each receipt becomes a new message in the queue. Its
                                    // satellites and contents are attached to the new id inside
                                    // the same transaction.
                                    int newReceiptMessageId = backend.sendMessageReceipt(msgReceipt.MessageInfoReceipt, msgReceipt.Receipt);

                                    if (recMsg.ReceiptSatellites != null)
                                    {
                                        foreach (ULMessageInfoSatellite satellite in recMsg.ReceiptSatellites)
                                        {
                                            backend.addMessageSatellite(newReceiptMessageId, satellite);
                                        }
                                    }

                                    if (recMsg.ReceiptXml != null)
                                    {
                                        ULMessagePartsCollection contentPartsCollectionRcp = new ULMessagePartsCollection();
                                        contentPartsCollectionRcp.Message = recMsg.ReceiptXml;
                                        contentPartsCollectionRcp.MessageStage = enumMessageStage.UnwrappedL7;
                                        backend.addMessageContents(newReceiptMessageId, contentPartsCollectionRcp);
                                    }

                                    logWrapper.Log.Info("Successfully inserted receipt into the message queue.");
                                }
                            }
                            else
                                Log.Warn("Failed to generate any negative transport receipts. No exception was thrown from .CreateReceiptList() to indicate why.");
                        }

                        // Set even when no receipt was sent, so every non-retry failure ends in
                        // the Error state.
                        backend.setMessageErrorState(messageId, true);
                        backend.setMessageProcessState(messageId, processStage, enumProcessStageStatus.Error);
                        backend.addMessageLog(messageId, processStage, new ULMessageLog(logWrapper.Output, true));

                        tx.Complete();
                    }
                }
                catch (Exception exc)
                {
                    logWrapper.Log.Error(string.Format("Exception while trying to log a fatal exception that occurred while processing message id ({0})", messageId), exc);
                }

                if (_testMode)
                    throw;
            }
        }

        private static List<ReceiptMessage> CreateLinkReceipts(List<EbXmlReceipt> receipts)
        {
            // Null, not an empty list, signals "no receipts". The caller logs a warning in that
            // case.
            if (receipts == null || receipts.Count == 0)
                return null;

            List<ReceiptMessage> msgs = new List<ReceiptMessage>();

            foreach (EbXmlReceipt receipt in receipts)
            {
                ReceiptMessage msg = new ReceiptMessage();
                msg.Receipt = new ULMessageReceipt();
                msg.ReceiptSatellites = new List<ULMessageInfoSatellite>();

                msg.Receipt.Receipt = receipt.ReceiptMime;

                msg.Receipt.MessageInfoReceipt = EbXmlEnvelopingHelper.CreateEbXmlReceiptInfo(
                    receipt.ReceiptForMessageId, enumMessageReceiptStatus.Failed, receipt.ReceiptLogDescription);

                // Replaces the list created a few lines above. The satellites are added to this
                // second list.
                msg.ReceiptSatellites = new List<ULMessageInfoSatellite>();

                EnveloperEbXml.AddOutgoingEbXmlSatellite(receipt.ReceiptEnvelopeInfo, msg.ReceiptSatellites, Log.Instance);

                // The message type is stored as its own satellite next to the envelope satellites.
                ULMessageInfoMessageDetail det = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.LGMessageType);
                det.MessageType = receipt.MessageType;
                msg.ReceiptSatellites.Add(det);

                msg.ReceiptXml = receipt.ReceiptXml;

                msgs.Add(msg);
            }

            return msgs;
        }

        #endregion Local methods

        #region IDisposable Members

        #region Dispose handling

        /// <summary>
        /// Clears objects shared across all instances, so disposing one processor affects the
        /// others too.
        /// </summary>
        public void Dispose()
        {
            // Make sure all web service connections are de-initialized before
            // the AppDomain is closed.
            ProcessObjectsLock.ClearAvailableObjects();
        }

        #endregion Dispose handling

        #endregion

        static List<enumProcessStage> _sendProcesses;
        /// <summary>
        ///     Returns the processes on the send queue.
        /// </summary>
        public static List<enumProcessStage> SendProcesses
        {
            get
            {
                // Lazy initialisation without a lock. Concurrent first calls may each build a
                // list, but the contents are always the same.
                if (_sendProcesses == null)
                {
                    _sendProcesses = new List<enumProcessStage>();

                    _sendProcesses.Add(enumProcessStage.mshMessageSend);
                    _sendProcesses.Add(enumProcessStage.mshQuittingNegativeMessageSend);
                    _sendProcesses.Add(enumProcessStage.mshQuittingPositiveMessageSend);
                    _sendProcesses.Add(enumProcessStage.mshTransferApproval);
                    _sendProcesses.Add(enumProcessStage.mshTransferRefusal);
                    _sendProcesses.Add(enumProcessStage.mshUpdateSend);
                }

                return _sendProcesses;
            }
        }

        /// <summary>
        /// Decides both which stages only the master thread runs and which updates the send
        /// counter.
        /// </summary>
        public static bool IsSendProcess(enumProcessStage processStage)
        {
            if (SendProcesses.Contains(processStage))
                return true;
            return false;
        }
    }
}
