/*
 * Reports an attempt to register an OID that is already known, quoting that OID.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    class OIDAlreadyExistException : ApplicationException
    {
        public OIDAlreadyExistException(string OID)
            : base("The OID already exist and was probably added by another message codes file, OID: " + OID)
        {
        }
    }
}
