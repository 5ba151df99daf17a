/*
 * Exception with only a message constructor, adding nothing to System.Exception.
 */
using System;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes.Exceptions
{
    public class NoCertificateInAddressRegisterException : Exception
    {
        public NoCertificateInAddressRegisterException(string message) : base(message)
        {
        }
    }
}
