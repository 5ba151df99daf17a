/*
 * Exception whose message joins a caller's error text with the server's complete response.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
    public class FtpStreamException : Exception
    {
        /// <summary>
        /// For example, "Login failed" and "denied" give "Login failed. Response from server
        /// (denied).".
        /// </summary>
        public FtpStreamException(string errorMsg, string completeResponse) : base(String.Format("{0}. Response from server ({1}).", errorMsg, completeResponse))
        {
        }
    }
}
