/*
 * Maps a process stage to its display text from the Resources class. Only SendMessage depends on
 * whether the message came from a partner.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes.Properties;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public static class ULProcessStageDescription
    {
        /// <summary>
        /// Returns Resources.Unknown for any enum value that has no case here.
        /// </summary>
        public static string GetProcessStageDescription(enumProcessStage ProcessStage, bool isFromPartner)
        {

            switch (ProcessStage)
            {
                case enumProcessStage.GetIncomingMessage:
                    return Resources.ProcessStage_GetIncomingMessage;
                case enumProcessStage.GetIncomingEnvelope:
                    return Resources.ProcessStage_GetIncomingEnvelope;
                case enumProcessStage.FindSender:
                    return Resources.ProcessStage_FindSender;
                case enumProcessStage.DeenvelopeMessage:
                    return Resources.ProcessStage_DeenvelopeMessage;
                // This stage returns the ResolveAndQueueExternalAttachments text, whose resource
                // name differs from the stage name.
                case enumProcessStage.ResolveAndGetAttachments:
                    return Resources.ProcessStage_ResolveAndQueueExternalAttachments;
                // SendTransportReceipts and SendReceipt below both return
                // ProcessStage_SendReceipts, so the two stages show the same text.
                case enumProcessStage.SendTransportReceipts:
                    return Resources.ProcessStage_SendReceipts;
                case enumProcessStage.FindReceiversAndSplitMessage:
                    return Resources.ProcessStage_FindReceiversAndSplitMessage;
                case enumProcessStage.SeparateOutgoingExternalAttachments:
                    return Resources.ProcessStage_SeparateOutgoingExternalAttachments;
                case enumProcessStage.EnvelopeMessage:
                    return Resources.ProcessStage_EnvelopeMessage;
                // Example: (SendMessage, true) gives ProcessStage_SendMessage_FromPartner and
                // (SendMessage, false) gives ProcessStage_SendMessage; isFromPartner is ignored
                // for every other stage.
                case enumProcessStage.SendMessage:
                    if (isFromPartner)
                        return Resources.ProcessStage_SendMessage_FromPartner;
                    return Resources.ProcessStage_SendMessage;
                case enumProcessStage.SendSMSLinkMessage:
                    return Resources.ProcessStage_SendSMSLinkMessage;
                case enumProcessStage.SendSMS:
                    return Resources.ProcessStage_SendSMS;
                case enumProcessStage.ExternalClientFetchMessage:
                    return Resources.ProcessStage_ExternalClientFetchMessage;
                case enumProcessStage.ReSendMessage:
                    return Resources.ProcessStage_ReSendMessage;
                case enumProcessStage.AttachmentWaitForMainMessage:
                    return Resources.ProcessStage_AttachmentWaitForMainMessage;
                case enumProcessStage.ReceiveReceipt:
                    return Resources.ProcessStage_ReceiveReceipt;
                case enumProcessStage.SendReceipt:
                    return Resources.ProcessStage_SendReceipts;
                // The default case only breaks, so the single fallback return below handles every
                // unmatched stage.
                default:
                    break;
            }

            return Resources.Unknown;
        }
    }
}
