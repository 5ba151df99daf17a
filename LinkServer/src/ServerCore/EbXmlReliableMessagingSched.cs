using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using System.Transactions;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    public class EbXmlReliableMessagingSched : SchedulableBase
    {
        public EbXmlReliableMessagingSched(int scheduleId, string connectionString)
            : base(scheduleId, connectionString)
        {
        }

        #region SchedulableBase overridables
        /// <summary>
        /// Overridden to ensure that only the master server will check these messages. Since the ResendMessagesWithoutTransportReceiptSched
        /// handles the logic of checking the nodes and which messages each node should check, having more than one server thread running
        /// this scheduled task will cause an infinite loop where all unhandled messages are resent by multiple nodes.
        /// </summary>
        public override bool RequireMasterThread
        {
            get { return true; }
        }
        
        public override void Run()
        {
            // This flag is reset at the start of every run, so it reports only failures from the
            // current batch.
            this.RunDidNotFinish = false;
            // The business layer is disposed after each run. RunProcess takes it as an argument so
            // the caller controls its lifetime.
            using (IBusinessLayer Backend = new BusinessLayer(this.ConnectionString))
            {
                RunProcess(Backend);   
            }
        }

        /// <summary>
        /// Run the process from here so that we can make some calls to this from the testsetup.
        /// </summary>
        public void RunProcess(IBusinessLayer Backend)
        {
            //Get all messages with an expired TransportConfirmation.
            IList<int> messageIds = Backend.getMessagesWithExpiredTransport();

            //If the list is empty then stop.
            if (messageIds.Count == 0)
                return;

            //Output the count so that we know that something is going on.
            logWrapper.Log.Info(String.Format("Found ({0}) messages that has not received transport receipts and needs to be resent.", messageIds.Count), null);

            //We don't want to many messages to be sent at the same time so we only take a fixed (template/initializer) amount of messages.
            foreach (int messageId in messageIds.Take(20))
            {
                try
                {
                    //Resend the message.
                    ProcessMessage(Backend, messageId);
                }
                //Catch TryAgainExceptions specifically, since they actually represent a controlled shutdown. 
                //However, we need to update the processstate etc for the process.
                catch (TryAgainException tex)
                {
                    // The run is marked unfinished, but the loop still carries on with the rest of
                    // the batch.
                    RunDidNotFinish = true;
                    try
                    {
                        logWrapper.Log.Error("TryAgainException while trying to resend a message lacking a transport receipt.", tex);
                        // This is a new scope because the one in ProcessMessage was disposed
                        // without Complete, which rolled back its writes. A TryAgainException only
                        // flags the message for attention; it does not set an error state.
                        using (TransactionScope TS = Backend.TX())
                        {
                            Backend.addMessageLog(messageId, enumProcessStage.RESENDNOTRANSACTIONRECEIPT, new ULMessageLog(logWrapper.Output, true));
                            Backend.setMessageAttentionNeeded(messageId, true);
                            TS.Complete();
                        }
                    }
                    catch (Exception ex)
                    {
                        // This inner catch makes sure that a failure while logging cannot stop the
                        // loop from moving on to the remaining messages.
                        logWrapper.Log.Error(String.Format("Exception while trying to log an exception that occurred while processing message id ({0})", messageId), ex);
                    }
                }
                catch (Exception ex)
                {
                    RunDidNotFinish = true;
                    try
                    {
                        logWrapper.Log.Error("Exception while trying to resend a message lacking a transport receipt.", ex);
                        // Any other failure, including the exceptions thrown above for a missing
                        // leaf, satellite, handler or body, puts the message in error state.
                        using (TransactionScope TS = Backend.TX())
                        {
                            Backend.setMessageErrorState(messageId, true);
                            Backend.addMessageLog(messageId, enumProcessStage.RESENDNOTRANSACTIONRECEIPT, new ULMessageLog(logWrapper.Output, true));
                            TS.Complete();
                        }
                    }
                    catch (Exception ex2)
                    {
                        logWrapper.Log.Error(String.Format("Exception while trying to log a fatal exception that occurred while processing message id ({0})", messageId), ex2);
                    }
                }
            }
        }

        /// <summary>
        /// Find the outputhandler used for transport, and resend the message using it.
        /// </summary>
        protected virtual void ProcessMessage(IBusinessLayer Backend, int messageId)
        {
            // A fresh log buffer is made for each message, so the catch blocks in RunProcess save
            // only this message's output with its error entry.
            logWrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.DEBUG);
            logWrapper.Log.Info(String.Format("Started process ({0}) on message id ({1}).", enumProcessStage.RESENDNOTRANSACTIONRECEIPT, messageId), null);

            using (TransactionScope TS = Backend.TX())
            {
                IMessageLeaf msgLeaf = Backend.getMessageLeafById(messageId);
                if (msgLeaf == null)
                    throw new Exception(String.Format("Unable to get message with message id ({0}).", messageId));

                //Wrap the message leaf so that we can pull out the satellites easily.
                MessageLeafWrapper mlw = new MessageLeafWrapper(msgLeaf);

                //Get and check the message info transport object.
                ULMessageInfoTransport infoTransport = mlw.DestinationTransport;
                if (infoTransport == null)
                    throw new Exception("Unable to get Transport satellite.");

                //Check the number of resends on this message.
                if (infoTransport.CounterRetries >= infoTransport.MaxNumberRetries)
                {
                    //Set the message as blocked
                    logWrapper.Log.Warn(String.Format("Max number of retries expired. Max number of retries ({0}). Stopping message from being reset again.", infoTransport.MaxNumberRetries), null);
                    // All three writes share one scope, so the error state, the FAILED stage and
                    // the log entry are stored together or not at all.
                    Backend.setMessageErrorState(messageId, true);
                    Backend.setMessageProcessState(messageId, enumProcessStage.RESENDNOTRANSACTIONRECEIPT, enumProcessStageStatus.FAILED);
                    Backend.addMessageLog(messageId, enumProcessStage.RESENDNOTRANSACTIONRECEIPT, new ULMessageLog(logWrapper.Output,true));
                    
                    //Complete the scope and quit the method.
                    TS.Complete();
                    return;
                }

                //Get and check the adapter info.
                ULMessageInfoAdapter infoAdapter = mlw.DestinationAdapterInfo;
                if (infoAdapter == null || infoAdapter.Adapter == null)
                    throw new Exception("Unable to get DestinationAdapter satellite.");


                // The scope completes here without changing the retry counter or the process
                // state, so the message is left as it was.
                if (infoAdapter.Adapter.ProtocolType == enumProtocolType.WEBSERVICE)
                {
                    logWrapper.Log.Info("The protocol used is Webservices. It is not possible to resend a message using this protocol.", null);
                    TS.Complete();
                    return;
                }

                //Get the proper message handler from the adapter.
                IOutputHandler messageHandler = ComHandlers.ComHandler.GetOutputHandler(infoAdapter.Adapter, null);

                if (messageHandler == null)
                    throw new Exception(String.Format("Unable to get an output handler for the message. Protocol type ({0}).", infoAdapter.Adapter.ProtocolType));

                //Get the message
                ULMessagePartsCollection messageBytes = mlw.Message.GetMessageParts(enumMessageStage.ENVELOPED);
                if (messageBytes == null)
                    throw new Exception("Unable to get the enveloped message body to send.");

                List<ApplicationReceipt> appReceipts = null;
                // If the enveloped parts are not a ULMessageStore, this cast throws, and the
                // message is put in error state by RunProcess.
                messageHandler.SendMessage(((ULMessageStore)messageBytes).Message, mlw, out appReceipts, logWrapper.Log, false);

                //Update number of resends, and this count as a send retry, now is the dateLastSent changed.
                infoTransport.CounterRetries += 1;
                infoTransport.DateLastSent = DateTime.Now;
                Backend.updateMessageInfoTransport(messageId, infoTransport);

                //Update the processstage and check for next stage.
                Backend.setMessageProcessState(messageId, enumProcessStage.RESENDNOTRANSACTIONRECEIPT, enumProcessStageStatus.SUCCEEDED);
                // The next stage is set to UNDEFINED after a successful resend, so no further
                // stage is queued from here.
                Backend.updateNextProcessStage(messageId, enumProcessStage.UNDEFINED);
                logWrapper.Log.Info(String.Format("Successfully resent the message. Current number of retries ({0}), max number of retires on this message ({1}).",infoTransport.CounterRetries,infoTransport.MaxNumberRetries),null);
                Backend.addMessageLog(messageId, enumProcessStage.RESENDNOTRANSACTIONRECEIPT, new ULMessageLog(logWrapper.Output,false));
                TS.Complete();
            }
        }
        
        public override int QueryNumberOfThreadsRequired(bool isMasterMachine, int availableThreads, int maxThreads)
        {
            // One thread is always enough, and only the master runs this job.
            return 1;
        }

        public override void InformNumberOfThreadsToGive(int numberOfThreadsGiven)
        { }

        public override object GetSchedulableStartParameter()
        {
            return null;
        }

        public override void RunWithStartParameter(bool isMasterMachine, object startParameter)
        {
            // There is no start parameter, so the master flag and startParameter are ignored.
            Run();
        }

        public override void Dispose()
        { }
        #endregion
    }
}
