/*
 * Abstract root for every message info satellite, inheriting the ULStamp timestamps. Each subclass
 * reports its kind through MessageInfoType, and the KnownType list lets a DataContractSerializer
 * handle any listed subclass where the base type is declared.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// A new subclass must be added to this list; otherwise serializing it through a base-typed
    /// member fails with a SerializationException.
    /// </summary>
    [DataContract(Name = "ULMessageInfoSatellite", Namespace = LinkConstants.LinkProtocolNamespace)]
    [KnownType(typeof(ULMessageInfoAdapter))]
    [KnownType(typeof(ULMessageInfoAttachment))]
    [KnownType(typeof(ULMessageInfoEbxml))]
    [KnownType(typeof(ULMessageInfoEnvelope))]
    [KnownType(typeof(ULMessageInfoEnvelopeMime))]
    [KnownType(typeof(ULMessageInfoEnvelopeEbxml))]
    [KnownType(typeof(ULMessageInfoEnvelopeEdiStor))]
    [KnownType(typeof(ULMessageInfoIntegration))]
    [KnownType(typeof(ULMessageInfoLink))]
    [KnownType(typeof(ULMessageInfoPartner))]
    [KnownType(typeof(ULMessageInfoPSWinCom))]
    [KnownType(typeof(ULMessageInfoOrg))]
    [KnownType(typeof(ULMessageInfoOutbox))]
    [KnownType(typeof(ULMessageInfoMessageDetail))]
    [KnownType(typeof(ULMessageInfoTransport))]
    [KnownType(typeof(ULMessageInfoReceipt))]
    [KnownType(typeof(ULMessageInfoSMSLink))]
    [Serializable]
    public abstract class ULMessageInfoSatellite : ULStamp
    {
        public abstract enumMessageInfoType MessageInfoType { get; }

        /// <summary>
        /// Not a DataMember, so a DataContractSerializer neither writes nor restores it, and
        /// deserialized instances keep the enum default.
        /// </summary>
        public enumMessageInfoSatelliteType MessageInfoSatelliteType { get; set; }

        protected ULMessageInfoSatellite(enumMessageInfoSatelliteType satelliteType)
        {
            this.MessageInfoSatelliteType = satelliteType;
        }

        protected ULMessageInfoSatellite()
        {
        }
    }
}
