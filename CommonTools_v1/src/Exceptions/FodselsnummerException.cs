using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions
{
    /// <summary>
    /// Thrown when a fødselsnummer, D- or H-number cannot be read or converted.
    /// </summary>
    public class FodselsnummerException : Exception
    {
        public FodselsnummerException(string message)
            : base(message)
        {
        }
    }
}
