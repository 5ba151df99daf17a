using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Tools.AttachmentHandler;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    // This feature will combine a main message with its sub-messages.
    // Sub-messages can be implicit if the main message contains references to the sub messages, or explicit
    // set by the sender when it is known that messages arrive as sub-parts.
    public class ProcessResolveAndGetAttachments : InProcessPartBase
    {
        public ProcessResolveAndGetAttachments(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log) : base(enumProcessStage.ResolveAttachments, messageLeaf, backend, log) { }

        protected override void HandleMessageFromIntegration()
        {
            // Check a bunch of stuff to see if the linking should go on.
            if (SourceAttachment == null)
                throw new Exception("SourceAttachment is null");

            if (SourceAttachment.Info == null)
                throw new Exception("SourceAttachment.Info is null");

            if (SourceAttachment.Info.Setting == null)
                throw new Exception("SourceAttachment.Info.Setting is null");


            // Select the handler responsible for searching for sub message ids.
            // Example 1: GSA. Reports are not in a sub message file. The message it is set to send to
            // contains references to all messages it should link with.
            // Example 2: Other attachment handlers may be used by other messages, for example 6H message (0409) which has sub-parts in separate files.
            var attachmentHandler = AttachmentHandlerBase.GetHandler(SourceAttachment.Info.Setting, log.Log);
            log.Log.Info(string.Format("Will look for attachments using the attachment handler ({0}).", SourceAttachment.Info.Setting.Type));


            List<int> allAttachmentsIds;
            string messageType;
            // This only checks that a message part exists. The part itself is not used further in
            // this method.
            var messagePart = GetLatestMessageParts();
            if (messagePart == null)
                throw new Exception(string.Format("No messagepart was available on the message. Message id ({0}).", Message.MessageId));

            // If we can't find all the attachments required for this linking now/this time round, pause the messag for another run later.
            bool allAvailable = attachmentHandler.GetMessageIdsForAllAttachments(Backend, SourceAttachment.Info, out allAttachmentsIds, out messageType);
            if (allAvailable == false)
            {
                DateTime now = DateTime.Now;
                // Only pauses for a day-old stage change escalate to error state. If
                // DateNextProcessStageChanged is null, or younger than one day, the message keeps
                // cycling on the 60 second pause with no error flag.
                if (Message.DateNextProcessStageChanged != null && Message.DateNextProcessStageChanged.Value.AddDays(1) < now)
                {
                    // More than one day has passed since message was received, when some attachments was missing.
                    // Most likely that there was something wrong by delivery/receiving latest part of the attachments.
                    // Pause 1 hour and setted error-state for system admins to see.
                    log.Log.Info("We have waited more than one day. Pausing the message for 1 hour before trying again.");
                    var newDate = now.AddHours(1);
                    // The order is stage status, then error flag, then pause time. This leaves the
                    // message marked AttachmentMissing, visible as an error, and not picked up
                    // again for one hour.
                    Backend.setMessageProcessState(Message.MessageId, ProcessStage, enumProcessStageStatus.AttachmentMissing);
                    Backend.setMessageErrorState(Message.MessageId, true);
                    Backend.setMessagePausedState(Message.MessageId, newDate);
                }
                else
                {
                    log.Log.Info("Some attachments were not available yet. Pausing the message for 60 seconds before trying again.");
                    var newDate = now.AddSeconds(60);
                    Backend.setMessagePausedState(Message.MessageId, newDate);
                }
                // The log is written on both pause paths before returning. The message then does
                // not move on to Routing, so the next run repeats the whole attachment search.
                Backend.addMessageLog(Message.MessageId, ProcessStage, new ULMessageLog(log.Output));
                return;
            }

            // Combine the main message with any sub messages.            
            if (allAttachmentsIds.Count == 0)
            {
                log.Log.Info("Main message did not contain any attachment ids. Moving on.");
            }
            else
            {
                log.Log.Info(string.Format("({0}) attachments were found. Starting link process.", allAttachmentsIds.Count));
                for (int i = 0; i < allAttachmentsIds.Count; i++)
                {
                    int attachmentId = allAttachmentsIds[i];
                    log.Log.Info(string.Format("Will try to link attachment with message id ({0}) to the main message.", attachmentId));
                    // The loop index i is passed as the position of the attachment, so the
                    // combined parts keep the order the attachment handler returned.
                    Backend.CombineMainMessageWithAttachment(Message.MessageId, attachmentId, i);

                    // Now that we have combined the two messages, change the attachemtnmessage state to not having links to unresolveed references.
                    // This is to prevent the system from thinking that the attachment has links to partly delivered attachments we are not interested in.
                    // It would prevent us from sending the message onwards just because of this.
                    Backend.setMessageProcessState(attachmentId, enumProcessStage.ResolveSubMessages, enumProcessStageStatus.LinkedWithApprec);
                    Backend.setMessageErrorState(attachmentId, false);
                    Backend.updateNextProcessStage(attachmentId, enumProcessStage.NoProcess);

                    // Log success message to log table.
                    ULMessageLog logMessage1 = new ULMessageLog();
                    logMessage1.IsErrorEntry = false;
                    logMessage1.LogText = string.Format("Successfully linked attachment with main message id ({0}).", Message.MessageId);
                    Backend.addMessageLog(attachmentId, enumProcessStage.ResolveSubMessages, logMessage1);

                    log.Log.Info(string.Format("Successfully linked attachment with message id ({0}) to the main message.", attachmentId));

                }
            }

            // The message type from the handler is only stored when the main message has no type
            // of its own. An existing type is never overwritten.
            if(SourceMessageDetail == null || string.IsNullOrEmpty(SourceMessageDetail.MessageType))
            {
                // The message info for MessageType is empty. This could potentially have been derived from the attachment handler.
                // (This happens for attachments from GSA. Needed later for proper 458 message to be sent.)
                if (string.IsNullOrEmpty(messageType) == false)
                {
                    var messageInfo = new ULMessageInfoMessageDetail(enumMessageInfoSatelliteType.Classification_MessageType);
                    messageInfo.MessageType = messageType;
                    Backend.addMessageSatellite(Message.MessageId, messageInfo);
                }
            }

            // Any error flag set by an earlier one-hour pause is cleared once all attachments have
            // been linked.
            Backend.setMessageErrorState(Message.MessageId, false);

            FinishedProcessing(enumProcessStage.Routing);
        }

        protected override void HandleMessageFromPostbox()
        {
            log.Log.Info("Attachments handling on a message from a postbox is not supported. Moving on.");

            // Messages from a postbox skip linking and routing and go straight to ToPartner.
            FinishedProcessing(enumProcessStage.ToPartner);
        }
    }
}
