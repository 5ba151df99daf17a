/*
 * Declares a read-only view over a message leaf that exposes its metadata as typed info records,
 * mostly paired into source and destination sides. The records cover adapters, partners,
 * organisations, integrations, envelopes, message detail and ebXML data. Two predicates report the
 * message's direction relative to partners. The remaining methods return the latest message parts
 * or deserialize the message into Kith or general message form.
 */
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    public interface IMessageLeafWrapper {
        IMessageLeaf Message { get; }

        ULMessageInfoAdapter   SourceAdapterInfo      { get; }
        ULMessageInfoAdapter   DestinationAdapterInfo { get; }
        ULMessageInfoPartner   SourcePartner          { get; }
        ULMessageInfoPartner   DestinationPartner     { get; }
        ULMessageInfoOrg       SourceOrg              { get; }
        ULMessageInfoOrg       DestinationOrg         { get; }
        ULMessageInfoIntegration SourceIntegration { get; }
        ULMessageInfoIntegration DestinationIntegration { get; }
        ULMessageInfoEnvelopeMime SourceEnvelopeMime { get; }
        ULMessageInfoEnvelopeEbxml SourceEnvelopeEbXml { get; }
        ULMessageInfoEnvelopeEbxml DestinationEnvelopeEbXml { get; }
        ULMessageInfoEnvelopeEdiStor SourceEnvelopeEdiStor { get; }
        ULMessageInfoEnvelopeEdiStor DestinationEnvelopeEdiStor { get; }

        ULMessageInfoMessageDetail SourceMessageDetail { get; }

        ULMessageInfoMessageDetail DestinationMessageDetail { get; }

        ULMessageInfoEbxml SourceEbXmlInfo { get; }
        ULMessageInfoEbxml DestinationEbXmlInfo { get; }



        /// <summary>
        /// Transport and SMS link info exist only for the destination side, with no source
        /// counterparts.
        /// </summary>
        ULMessageInfoTransport DestinationTransport { get; }
        ULMessageInfoSMSLink DestinationSMSLink { get; }



        /// <summary>
        /// These two records exist only for the source side.
        /// </summary>
        ULMessageInfoPSWinCom SourcePSWinCom { get; }
        ULMessageInfoAttachment SourceAttachment { get; }


        bool                   IsFromPartner();
        bool                   IsOutgoingToPartner();

        ULMessagePartsCollection GetLatestMessageParts();

        IKithMessage           DeserializeToKithMessage(ILog log);
        IMessage               DeserializeToIMessage(ILog log);
        
        /// <summary>
        /// Unlike the parameterless overload, which returns a parts collection, this one takes a
        /// log and returns the latest parts as a stream.
        /// </summary>
        Stream                 GetLatestMessageParts(ILog log);

    }
}
