/*
 * Holds an attachment that came from an integration until a main message picks it up, by pausing
 * it and retrying later. Messages from a postbox are rejected.
 */
using System;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public class ProcessAttachmentWaitForMainMessage : InProcessPartBase
    {
        public ProcessAttachmentWaitForMainMessage(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.AttachmentWaitForMainMessage, messageLeaf, backend, log)
        {
        }

        protected override void HandleMessageFromIntegration()
        {
            log.Log.Info("Waiting for a main message to pick up this attachment.");
            var now = DateTime.Now;
            DateTime pausedToDate;
            // Once more than one day has passed since the next process stage last changed, the
            // stage and the message are flagged as errors and the retry gap grows from 600 seconds
            // to one hour. For example, a change at 08:00 yesterday seen at 09:00 today is 25
            // hours old. No stage change is made here, so the message returns to this stage after
            // the pause.
            if (Message.DateNextProcessStageChanged != null && Message.DateNextProcessStageChanged.Value.AddDays(1) < now)
            {
                pausedToDate = now.AddHours(1);
                Backend.setMessageProcessState(Message.MessageId, ProcessStage, enumProcessStageStatus.Errors);
                Backend.setMessageErrorState(Message.MessageId, true);
            }
            else
                pausedToDate = now.AddSeconds(600);
            Backend.addMessageLog(Message.MessageId, ProcessStage, new ULMessageLog(log.Output));
            Backend.setMessagePausedState(Message.MessageId, pausedToDate);
        }

        protected override void HandleMessageFromPostbox()
        {
            throw new Exception("The ProcessAttachmentWaitForMainMessage stage is invalid for a message that comes from a postbox.");
        }
    }
}
