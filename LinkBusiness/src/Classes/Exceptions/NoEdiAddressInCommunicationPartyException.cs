/*
 * Exception with only a message constructor, adding nothing beyond System.Exception itself.
 */
using System;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes.Exceptions
{
    public class NoEdiAddressInCommunicationPartyException: Exception
    {
        public NoEdiAddressInCommunicationPartyException(string message) : base(message)
        {
        }
    }
}
