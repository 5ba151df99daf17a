/*
 * Sends a message out through an SMS link integration and turns each SMS that results into its own
 * outgoing message. The handler is looked up by the source integration's id and given the stream
 * of the latest message parts. Every SMS it returns becomes an out-info with an SMSLink satellite
 * and a required SmsLink receipt. After FinishedIncomingProcessing records those, each outgoing
 * message id is reloaded so its receiver and sent time can be stamped.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Samhandling.Link.LinkServer.ComHandlers;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public class ProcessSendSMSLinkMessage : ProcessBase
    {
        #region Constructors

        public ProcessSendSMSLinkMessage(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.PreSendSMSLink, messageLeaf, backend, log)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// A missing integration, handler, message parts or stream throws before
        /// FinishedIncomingProcessing runs, so none of those failures creates outgoing messages.
        /// </summary>
        protected override void CallCorrectHandler()
        {
            if (SourceIntegration == null || SourceIntegration.Integration == null)
            {
                throw new Exception("SourceIntegration was null. Unable to send SMS message.");
            }

            SMSLinkHandler handler = SMSLinkHandler.GetHandler(SourceIntegration.Integration.IntegrationId);
            
            if (handler == null)
            {
                throw new Exception(string.Format("Unable to get SMSLink handler for integration ({0}), integration id ({1}).",
                    SourceIntegration.Integration.Name, SourceIntegration.Integration.IntegrationId));
            }

            ULMessagePartsCollection finalStage = GetLatestMessageParts();
            if (finalStage == null)
            {
                throw new Exception("GetLatestMessageParts() returned null.");
            }
            System.IO.Stream finalStream = finalStage.Message;
            if (finalStream == null)
            {
                throw new Exception("Stream from message part from message stage from GetLatestMessageParts() was null.");
            }

            // For example, if the handler returns three SMS entries, three out-infos with two
            // satellites each are built below. An empty list passes an empty collection to
            // FinishedIncomingProcessing.
            List<MessageInfoSMSLink> smsMessages = handler.SendMessage(finalStream);

            List<ULMessageOutInfo> newMessages = new List<ULMessageOutInfo>();

            foreach (MessageInfoSMSLink mil in smsMessages)
            {
                List<ULMessageInfoSatellite> satellites = new List<ULMessageInfoSatellite>();

                ULMessageInfoSMSLink smsLinkSatellite = new ULMessageInfoSMSLink(enumMessageInfoSatelliteType.SMSLink);
                smsLinkSatellite.SMSMessage = mil;
                satellites.Add(smsLinkSatellite);

                ULMessageInfoReceipt receiptSatellite = new ULMessageInfoReceipt(enumMessageInfoSatelliteType.Receipt);
                receiptSatellite.IsReceiptRequired = true;
                receiptSatellite.ReceiptType = enumMessageReceiptType.SmsLink;
                satellites.Add(receiptSatellite);

                // NextProcessStage is set to ProcessRunning, a stage that ProcessFactory has no
                // case for and would throw on.
                ULMessageOutInfo outInfo = new ULMessageOutInfo()
                {
                    Satellites = satellites,
                    NextProcessStage = enumProcessStage.ProcessRunning
                };

                newMessages.Add(outInfo);
            }

            FinishedIncomingProcessing(newMessages);

            log.Log.Info("Continuing processing each outgoing SMS message.");

            // OutgoingMessages is read only after FinishedIncomingProcessing has run. A throw
            // partway through leaves the earlier ids already updated with receiver and sent time.
            foreach (int messageId in OutgoingMessages)
            {
                IMessageLeaf leaf = Backend.getMessageLeafById(messageId);
                if (leaf == null)
                {
                    throw new Exception(string.Format("Unable to get outgoing message leaf, outgoing message id ({0}).", messageId));
                }

                MessageLeafWrapper wrapper = new MessageLeafWrapper(leaf);

                ULMessageInfoSMSLink smsSatellite = wrapper.DestinationSMSLink;
                if (smsSatellite == null)
                {
                    throw new Exception(string.Format("Unable to get smslink satellite from outgoing message id ({0})", messageId));
                }

                // The receiver is read back through the stored SMSLink satellite of the outgoing
                // message rather than taken from the smsMessages list.
                string receiver = smsSatellite.SMSMessage.Receiver;

                log.Log.Info(string.Format("Setting the receiver of the SMS to ({0}).", receiver));
                Backend.setMessageReceiverName(messageId, receiver);
                
                // DateTime.Now records local server time, not UTC.
                Backend.setMessageSentTime(messageId, DateTime.Now);
            }
            
            log.Log.Info("Successfully completed processing all outgoing SMSes.\r\n\r\n");
        }

        #endregion
    }
}
