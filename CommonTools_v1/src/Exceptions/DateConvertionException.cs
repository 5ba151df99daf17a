/*
 * A plain Exception subclass with the usual three constructors, each passing its message and inner
 * exception unchanged to the base class.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions
{
    public class DateConvertionException : Exception
    {
        public DateConvertionException()
        {
        }

        public DateConvertionException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException so its details survive the wrapping.
        /// </summary>
        public DateConvertionException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
