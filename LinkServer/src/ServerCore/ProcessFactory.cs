/*
 * Maps each processing stage of a message to a new process object that carries out that stage,
 * passing along the message leaf, business layer and log wrapper it was given. Callers ask for a
 * handler by stage, and because the factory keeps no state, every call builds a fresh object.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.Configuration;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore
{
    public class ProcessFactory : IProcessFactory
    {
        #region IProcessFactory Members

        /// <summary>
        /// Builds a new handler on every call, with nothing cached or shared between calls.
        /// messageInserter is passed on only for the SendToIntegration stage; no other stage here
        /// uses it.
        /// </summary>
        public IMessageProcess CreateProcessHandler(enumProcessStage stage, IMessageLeaf messageLeaf, IBusinessLayer backend, IMessageInserter messageInserter, LogOutputStringBuilder.Wrapper log)
        {
            switch (stage)
            {
                case enumProcessStage.PreStartGetIncomingMessages:
                    return new ProcessGetIncomingMessage(messageLeaf, backend, log);
                case enumProcessStage.PreGetIncomingAttachments:
                    return new ProcessAttachmentWaitForMainMessage(messageLeaf, backend, log);
                case enumProcessStage.GetIncomingEnvelopes:
                    return new ProcessGetIncomingEnvelope(messageLeaf, backend, log);
                case enumProcessStage.FindSender:
                    return new ProcessFindSender(messageLeaf, backend, log);
                case enumProcessStage.Deenvelope:
                    return new ProcessDeenvelopeMessage(messageLeaf, backend, log);
                case enumProcessStage.PreSplitMessage:
                    return new ProcessResolveAndGetAttachments(messageLeaf, backend, log);
                case enumProcessStage.SendTransportReceipts:
                    return new ProcessSendTransportReceipts(messageLeaf, backend, log);
                case enumProcessStage.SplitMessage:
                    // SplitMessage is the only stage given an extra dependency, and a new
                    // ConfigurationCache instance is created for each handler built.
                    return new ProcessFindReceiversAndSplitMessage(messageLeaf, backend, log, new ConfigurationCache());
                case enumProcessStage.SeparateOutgoingExternalAttachments:
                    return new ProcessSeparateOutgoingExternalAttachments(messageLeaf, backend, log);
                case enumProcessStage.Envelope:
                    return new ProcessEnvelopeMessage(messageLeaf, backend, log);
                case enumProcessStage.PreSendSMSLink:
                    return new ProcessSendSMSLinkMessage(messageLeaf, backend, log);
                case enumProcessStage.PreSendSMS:
                    return new ProcessSendSMS(messageLeaf, backend, log);
                case enumProcessStage.SendToIntegration:
                    return new ProcessSendMessage(messageLeaf, backend, messageInserter, log);
                // Stages without a case, such as ProcessRunning, end up here and throw instead of
                // returning null.
                default:
                    throw new System.ArgumentOutOfRangeException(string.Format("Unknown process stage ({0}).", stage));
            }
        }

        #endregion

        /// <summary>
        /// The factory has no fields, so a new instance behaves the same as this one.
        /// </summary>
        public IProcessFactory Clone()
        {
            return new ProcessFactory();
        }
    }
}
