/*
 * Reports that no process adapter exists for a message stage, and names that stage in the message.
 */
namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon.Exceptions {
    using System;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;

    public class ProcessAdapterMissingException : Exception {
        public ProcessAdapterMissingException(enumMessageStage stage)
            : base(String.Format("No process adapter to handle stage: {0}", stage)) {
        }
    }
}
