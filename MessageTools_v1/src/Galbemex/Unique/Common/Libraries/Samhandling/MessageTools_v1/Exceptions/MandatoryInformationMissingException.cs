/*
 * Fatal negative-receipt error for missing mandatory information. It always carries receipt code
 * "T99" and names the missing item.
 */
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    public class MandatoryInformationMissingException : FatalAndNegativeAppRecException
    {
        public MandatoryInformationMissingException(string infoName)
            : base("Mandatory information was missing from the message: " + infoName, "T99")
        {
        }
    }
}
