using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.Exceptions
{
    /// <summary>Thrown upon errors regarding the parsing of incomming MIME messages</summary>
    public class MimeException : Exception
    {
        /// <summary>Standard constructor</summary>
        /// <param name="message">Error message text</param>
        public MimeException(string message) : base(message)
        {
        }
    }
}
