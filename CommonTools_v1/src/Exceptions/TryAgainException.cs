using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions
{
    /// <summary>
    /// This exception should be thrown from the task to elegantly halt the processing of the task. 
    /// The task will then be requeued in the task manager and executed by a new thread after the paused minutes (10 by default).
    /// </summary>
    public class TryAgainException : Exception
    {
        public int PausedMinutes { get; private set; }

        public TryAgainException(string message, Exception innerException, int pausedMinutes)
            : base(message, innerException)
        {
            // Stored as given; zero or negative minutes are not checked here.
            this.PausedMinutes = pausedMinutes;
        }

        public TryAgainException(string message, Exception innerException)
            : this(message, innerException, 10)
        {
        }

        /// <summary>
        /// The message is fixed, so the details stay in InnerException.
        /// </summary>
        public TryAgainException(Exception innerException)
            : this("Wrapping exception in TryAgainException", innerException, 10)
        {
        }

        /// <summary>
        /// Chains through the two-argument constructor, so the pause is 10 minutes and
        /// InnerException is null.
        /// </summary>
        public TryAgainException(string message)
            : this(message, null)
        {
        }
    }
}
