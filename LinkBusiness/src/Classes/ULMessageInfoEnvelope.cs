/*
 * Abstract middle layer for envelope satellites. It adds no members, lists the three envelope
 * subclasses as known types and passes the satellite type through to ULMessageInfoSatellite.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name="ULMessageInfoEnvelope",Namespace=LinkConstants.LinkProtocolNamespace)]
    [KnownType(typeof(ULMessageInfoEnvelopeMime))]
    [KnownType(typeof(ULMessageInfoEnvelopeEdiStor))]
    [KnownType(typeof(ULMessageInfoEnvelopeEbxml))]
    [Serializable]
    public abstract class ULMessageInfoEnvelope : ULMessageInfoSatellite
    {
        protected ULMessageInfoEnvelope()
        {
        }

        protected ULMessageInfoEnvelope(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType)
        {
        }
    }
}
