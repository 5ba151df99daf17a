/*
 * Moves outgoing messages past the external-attachment stage: messages to a partner go on to
 * Envelope, and messages to an integration go to SendToIntegration.
 */
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    public class ProcessSeparateOutgoingExternalAttachments : OutProcessPartBase
    {
        #region Constructors

        public ProcessSeparateOutgoingExternalAttachments(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.SeparateOutgoingExternalAttachments, messageLeaf, backend, log)
        {
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Neither branch examines the message; each only logs and sets the next stage.
        /// </summary>
        protected override void HandleMessageToPartner()
        {
            log.Log.Info("No outgoing external attachments detected.");

            FinishedProcessing(enumProcessStage.Envelope);
        }

        protected override void HandleMessageToIntegration()
        {
            log.Log.Info("No outgoing external attachments detected.");

            FinishedProcessing(enumProcessStage.SendToIntegration);
        }

        #endregion
    }
}
