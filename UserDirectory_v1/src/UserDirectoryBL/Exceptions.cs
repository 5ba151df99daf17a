using System;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.Exceptions
{
    /// <summary>
    /// A login or a session check was refused: unknown user, wrong password, or a token used from
    /// another application domain or client address.
    /// </summary>
    [Serializable]
    public class AuthenticationFailedException : Exception
    {
        public AuthenticationFailedException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// No session has the given token.
    /// </summary>
    [Serializable]
    public class UnknownSessionException : Exception
    {
        public UnknownSessionException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The session's timeout has passed; the session has been removed.
    /// </summary>
    [Serializable]
    public class SessionTimedOutException : Exception
    {
        public SessionTimedOutException()
            : base("The session has timed out.")
        {
        }
    }
}
