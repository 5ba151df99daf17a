using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1
{
    /// <summary>
    /// A logger interface.
    /// </summary>
    public interface ILog
    {
        /// <summary>
        /// Information message.
        /// </summary>
        /// <param name="message">The message.</param>
        void Info(string message);
        /// <summary>
        /// Error message
        /// </summary>
        /// <param name="message">The message.</param>
        void Error(string message);
        /// <summary>
        /// Error message with exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="e">The e.</param>
        void Error(string message, Exception e);
        /// <summary>
        /// Warning.
        /// </summary>
        /// <param name="message">The message.</param>
        void Warn(string message);

        /// <summary>
        /// Debug-level message, the only level here without a doc comment; implementations must
        /// still provide it alongside Info, Warn and both Error overloads.
        /// </summary>
        void Debug(string message);
    }
}
