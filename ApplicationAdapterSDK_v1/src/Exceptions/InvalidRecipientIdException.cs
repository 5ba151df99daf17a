/*
 * Signals a recipient id that is invalid or not configured, as an exception derived from
 * NotFatalMessageHandlingException.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1.Exceptions
{
    public class InvalidRecipientIdException : NotFatalMessageHandlingException
    {
        /// <summary>
        /// A null or empty id is written as a placeholder in the message, so an unset value still
        /// reads clearly.
        /// </summary>
        public InvalidRecipientIdException(string recipientId)
            : base(string.Format("RecipientId is not valid or not configured. RecipientId: {0}",
                string.IsNullOrEmpty(recipientId) ? "<empty> (not configured)" : recipientId))
        {
        }
    }
}
