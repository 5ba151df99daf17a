/*
 * Abstract data-contract base for message envelopes. Each subclass fixes EnvelopeType to its own
 * kind, and the KnownType list lets a DataContractSerializer read or write any listed subclass
 * where only ULEnvelope is declared.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULEnvelope", Namespace = LinkConstants.LinkProtocolNamespace)]
    [KnownType(typeof(ULenvelopeEbXml))]
    [KnownType(typeof(ULenvelopeDataEbXmlOutgoing))]
    [KnownType(typeof(ULenvelopeDataEbXmlIncoming))]
    [KnownType(typeof(ULEnvelopeEdiStor))]
    [KnownType(typeof(ULEnvelopeMime))]
    [Serializable]
    public abstract class ULEnvelope
    {
        [DataMember]
        [DoNotAutoTestMe]
        public int EnvelopeId { get; set; }

        /// <summary>
        /// Not a DataMember; the value comes from the concrete type, not from serialized data.
        /// </summary>
        public abstract enumEnvelopeType EnvelopeType { get; }
    }

}
