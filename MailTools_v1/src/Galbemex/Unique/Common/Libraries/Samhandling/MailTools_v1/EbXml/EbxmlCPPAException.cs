/*
 * An exception that tags its message with an error type, so callers can act on the kind of CPPA
 * failure and not just the text.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    public class EbxmlCPPAException : Exception
    {
        public EbxmlCPPAException(enumEbxmlCPPAExceptionErrorType errorType, string text)
            : base(text)
        {
            this.ErrorType = errorType;
        }
        public enumEbxmlCPPAExceptionErrorType ErrorType { get; set; }
    }
}
