/*
 * Defines a date-conversion exception with the three standard constructors, and an SSN exception
 * that passes its message plus the fixed code "E31" to its fatal negative application-receipt
 * base.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    public class DateConvertionException : System.Exception
    {
        public DateConvertionException() : base() { }

        public DateConvertionException(string message) : base(message) { }

        public DateConvertionException(string message, System.Exception inner) : base(message, inner) { }


    }

    public class SSNNegativeAppRecException : FatalAndNegativeAppRecException
    {
        public SSNNegativeAppRecException(string errorMessage) : base(errorMessage, "E31")
        {
        }
    }
}
