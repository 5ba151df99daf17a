/*
 * Messages from a postbox and from an integration both leave this step unchanged and go on to the
 * stage that reads incoming envelopes.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools.AttachmentHandler;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    /// <summary>
    /// Step bound to the transmission category check stage; it adds no handling of its own.
    /// </summary>
    public class ProcessGetIncomingMessage : InProcessPartBase
    {
        public ProcessGetIncomingMessage(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log) 
            : base(enumProcessStage.TransmissionCategoryCheck, messageLeaf, backend, log)
        {
        }

        protected override void HandleMessageFromPostbox()
        {
            // Only the next stage is passed, so no satellites are recorded here.
            FinishedProcessing(enumProcessStage.GetIncomingEnvelopes);
        }

        protected override void HandleMessageFromIntegration()
        {
            // Must name the same stage as the postbox handler, so both sources share one path from
            // here.
            FinishedProcessing(enumProcessStage.GetIncomingEnvelopes);
        }
    }
}
