/*
 * Rejects a message type that cannot be received, as an exception whose base takes both a message
 * text and a code.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions
{
    public class UnsaveableMessageTypeException : FatalAndNegativeAppRecException
    {
        /// <summary>
        /// The code passed to the base is the same for every message type; only the text names the
        /// type.
        /// </summary>
        public UnsaveableMessageTypeException(MessageType messageType)
            : base("Cannot receive messages of type " + messageType, "X99")
        {
        }
    }
}
