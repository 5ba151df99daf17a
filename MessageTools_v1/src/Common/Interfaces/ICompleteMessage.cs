using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces
{
    /// <summary>
    /// Contains methods defined for complete messages.
    /// </summary>
    public interface ICompleteMessage : IMessage
    {
        /// <summary>
        /// Id of the complete message.
        /// </summary>
        string MessageId { get; }

        /// <summary>
        /// Type of message this is. This type is defined in externally by acceptable standard messages.
        /// </summary>
        string ExternalMessageTypeId { get; }
    }
}
