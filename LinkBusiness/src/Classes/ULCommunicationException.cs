/*
 * Declares four exception types that each derive directly from CommunicationException, with the
 * same message and inner-exception constructors. They differ only by type, so a caller can catch
 * each one on its own.
 */
using System;
using System.ServiceModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public class ULCommunicationException : CommunicationException
    {
        public ULCommunicationException(string message) : base(message)
        {
        }

        public ULCommunicationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// This is a sibling of ULCommunicationException, not a subclass, so catching
    /// ULCommunicationException does not catch it.
    /// </summary>
    public class ULCommunicationExceptionNonFatal : CommunicationException
    {
        public ULCommunicationExceptionNonFatal(string message) : base(message)
        {
        }

        public ULCommunicationExceptionNonFatal(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class ULCommunicationExceptionMessageTooBig : CommunicationException
    {
        public ULCommunicationExceptionMessageTooBig(string message) : base(message)
        {
        }

        public ULCommunicationExceptionMessageTooBig(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// All four types derive from CommunicationException, so a catch for that base type catches
    /// every one of them.
    /// </summary>
    public class ULDataException : CommunicationException
    {
        public ULDataException(string message) : base(message)
        {
        }

        public ULDataException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
