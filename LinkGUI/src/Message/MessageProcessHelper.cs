/*
 * Turns a message process into a one-line header: its stage description, a " - " separator, then a
 * localized word for its processing status.
 */
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Message.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public static class MessageProcessHelper
    {
        /// <summary>
        /// The process must not be null, because its properties are read without any check.
        /// </summary>
        public static string GetHeaderTextWithStatus(ULMessageProcess process)
        {
            StringBuilder headerText = new StringBuilder();
            headerText.Append(process.ProcessStageDescription);
            headerText.Append(" - ");
            // Each known status picks its own resource string, and any other value falls to the
            // unknown-state text. For example, description "Import" with status RETRY yields
            // "Import - " followed by the waiting-to-retry text.
            switch (process.ProcessStatus)
            {
                case enumProcessStageStatus.FAILED: headerText.Append(Resources.MessageDisplayProcessLogControl_Failed); break;
                case enumProcessStageStatus.NEW: headerText.Append(Resources.MessageDisplayProcessLogControl_WaitingToProcess); break;
                case enumProcessStageStatus.PENDING: headerText.Append(Resources.MessageDisplayProcessLogControl_Waiting); break;
                case enumProcessStageStatus.RETRY: headerText.Append(Resources.MessageDisplayProcessLogControl_WaitingToRetry); break;
                case enumProcessStageStatus.SUCCEDED: headerText.Append(Resources.MessageDisplayProcessLogControl_Completed); break;
                default: headerText.Append(Resources.MessageDisplayProcessLogControl_UnknownState); break;
            }
            return headerText.ToString();
        }
    }
}
