/*
 * Reports a message id the adapter does not recognize, as an exception derived from
 * NotFatalMessageHandlingException.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions
{
    public class UnknownMessageIdException : NotFatalMessageHandlingException
    {
        /// <summary>
        /// The id is appended as given, so a null id leaves the message ending after the colon.
        /// </summary>
        public UnknownMessageIdException(string id)
            : base("Unknown message id in adapter: " + id)
        {
        }
    }
}
