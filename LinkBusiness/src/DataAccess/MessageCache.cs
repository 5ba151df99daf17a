/*
 * Resolves the satellite records attached to one message by mapping each
 * enumMessageInfoSatelliteType value to a property of the wrapped message and to a pair of type
 * arguments, then handing that property to a CacheManager. GetSatellite handles the kinds that
 * yield a single object and goes through Call. GetSatellites handles the kinds that yield a list
 * and goes through CallList. Both methods read from the same message and share one CacheManager
 * instance, and they can be called in any order.
 */
using System;
using System.Collections.Generic;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    ///     Provides satellite caching inside this class. 
    /// </summary>
    internal class MessageCache : IMessageSatelliteCache
    {
        /// <summary>
        /// The message is fixed at construction, but its properties are read again on every lookup
        /// rather than copied once here.
        /// </summary>
        private readonly message msg;
        /// <summary>
        /// Each MessageCache creates its own CacheManager, so whatever it holds belongs to this
        /// message and is never shared with other instances.
        /// </summary>
        private readonly CacheManager _cache = new CacheManager();

        /// <summary>
        /// msg is not checked for null. A null message fails only when a valid satellite kind reads
        /// one of its properties. Unknown kinds throw ArgumentOutOfRangeException before msg is
        /// touched.
        /// </summary>
        public MessageCache(message msg)
        {
            this.msg = msg;
        }

        /// <summary>
        /// The first type argument of each Call is the property's record type, and the second is
        /// the matching UL type. For example, SourcePartner becomes Call&lt;message_info_partner,
        /// ULMessageInfoPartner, T&gt;(msg.SourcePartner). T is what the caller gets back and must
        /// be a reference type.
        /// </summary>
        public T GetSatellite<T>(enumMessageInfoSatelliteType satelliteType) where T : class
        {
            switch (satelliteType)
            {
                case enumMessageInfoSatelliteType.SourceAdapterInfo: return _cache.Call<message_info_adapter, ULMessageInfoAdapter, T>(msg.SourceAdapterInfo);
                case enumMessageInfoSatelliteType.DestinationAdapterInfo: return _cache.Call<message_info_adapter, ULMessageInfoAdapter, T>(msg.DestinationAdapterInfo);
                case enumMessageInfoSatelliteType.SourcePartner: return _cache.Call<message_info_partner, ULMessageInfoPartner, T>(msg.SourcePartner);
                case enumMessageInfoSatelliteType.DestinationPartner: return _cache.Call<message_info_partner, ULMessageInfoPartner, T>(msg.DestinationPartner);
                case enumMessageInfoSatelliteType.SourceOrg: return _cache.Call<message_info_org, ULMessageInfoOrg, T>(msg.SourceOrg);
                case enumMessageInfoSatelliteType.DestinationOrg: return _cache.Call<message_info_org, ULMessageInfoOrg, T>(msg.DestinationOrg);
                case enumMessageInfoSatelliteType.SourceIntegration: return _cache.Call<message_info_integration, ULMessageInfoIntegration, T>(msg.SourceIntegration);
                case enumMessageInfoSatelliteType.DestinationIntegration: return _cache.Call<message_info_integration, ULMessageInfoIntegration, T>(msg.DestinationIntegration);
                // All six envelope cases read message_info_envelope properties. They differ only
                // in the second type argument (Mime, Ebxml or EdiStor), so choosing the wrong enum
                // value still compiles but pairs the record with a different UL type.
                case enumMessageInfoSatelliteType.SourceEnvelopeMime: return _cache.Call<message_info_envelope, ULMessageInfoEnvelopeMime, T>(msg.SourceEnvelopeMime);
                case enumMessageInfoSatelliteType.DestinationEnvelopeMime: return _cache.Call<message_info_envelope, ULMessageInfoEnvelopeMime, T>(msg.DestinationEnvelopeMime);
                case enumMessageInfoSatelliteType.SourceEnvelopeEbXml: return _cache.Call<message_info_envelope, ULMessageInfoEnvelopeEbxml, T>(msg.SourceEnvelopeEbXml);
                case enumMessageInfoSatelliteType.DestinationEnvelopeEbXml: return _cache.Call<message_info_envelope, ULMessageInfoEnvelopeEbxml, T>(msg.DestinationEnvelopeEbXml);
                case enumMessageInfoSatelliteType.SourceEnvelopeEdiStor: return _cache.Call<message_info_envelope, ULMessageInfoEnvelopeEdiStor, T>(msg.SourceEnvelopeEdiStor);
                case enumMessageInfoSatelliteType.DestinationEnvelopeEdiStor: return _cache.Call<message_info_envelope, ULMessageInfoEnvelopeEdiStor, T>(msg.DestinationEnvelopeEdiStor);
                case enumMessageInfoSatelliteType.SourceMessageDetail: return _cache.Call<message_info_message_detail, ULMessageInfoMessageDetail, T>(msg.SourceMessageDetail);
                case enumMessageInfoSatelliteType.DestinationMessageDetail: return _cache.Call<message_info_message_detail, ULMessageInfoMessageDetail, T>(msg.DestinationMessageDetail);
                // The EbXmlInfo kinds read the SourceEbXmlDirective and DestinationEbXmlDirective
                // properties, whose names differ from the enum names.
                case enumMessageInfoSatelliteType.SourceEbXmlInfo: return _cache.Call<message_info_ebxml, ULMessageInfoEbxml, T>(msg.SourceEbXmlDirective);
                case enumMessageInfoSatelliteType.DestinationEbXmlInfo: return _cache.Call<message_info_ebxml, ULMessageInfoEbxml, T>(msg.DestinationEbXmlDirective);
                case enumMessageInfoSatelliteType.SourceTransport: return _cache.Call<message_info_transport, ULMessageInfoTransport, T>(msg.SourceTransport);
                case enumMessageInfoSatelliteType.DestinationTransport: return _cache.Call<message_info_transport, ULMessageInfoTransport, T>(msg.DestinationTransport);
                case enumMessageInfoSatelliteType.SourceSMSLink: return _cache.Call<message_info_smslink, ULMessageInfoSMSLink, T>(msg.SourceSMSLink);
                case enumMessageInfoSatelliteType.DestinationSMSLink: return _cache.Call<message_info_smslink, ULMessageInfoSMSLink, T>(msg.DestinationSMSLink);
                case enumMessageInfoSatelliteType.SourcePSWinCom: return _cache.Call<message_info_sms_psw, ULMessageInfoPSWinCom, T>(msg.SourcePSWinCom);
                case enumMessageInfoSatelliteType.DestinationPSWinCom: return _cache.Call<message_info_sms_psw, ULMessageInfoPSWinCom, T>(msg.DestinationPSWinCom);
                // SourceAttachmentInfo and MessageInfoOutbox have no source/destination
                // counterpart here. Asking for a destination attachment falls through to the
                // default case.
                case enumMessageInfoSatelliteType.SourceAttachmentInfo: return _cache.Call<message_info_attachment, ULMessageInfoAttachment, T>(msg.SourceAttachmentInfo);
                case enumMessageInfoSatelliteType.MessageInfoOutbox: return _cache.Call<message_info_outbox, ULMessageInfoOutbox, T>(msg.MessageInfoOutbox);

                // List-valued kinds such as MessageInfoReceipt also land here and throw. Those
                // must be requested through GetSatellites.
                default: throw new ArgumentOutOfRangeException("satelliteType");
            }
        }

        /// <summary>
        /// Only MessageInfoReceipt, MessageInfoProcess and MessageInfoLink are accepted here, each
        /// returned as a List&lt;T&gt; from CallList. Any single-valued kind throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public List<T> GetSatellites<T>(enumMessageInfoSatelliteType satelliteType) where T : class
        {
            switch (satelliteType)
            {
                case enumMessageInfoSatelliteType.MessageInfoReceipt: return _cache.CallList<message_info_receipt, ULMessageInfoReceipt, T>(msg.MessageInfoReceipt);
                // Process entries use message_process and ULMessageProcess, which do not follow
                // the message_info_ naming used by the other satellites.
                case enumMessageInfoSatelliteType.MessageInfoProcess: return _cache.CallList<message_process, ULMessageProcess, T>(msg.MessageInfoProcess);
                case enumMessageInfoSatelliteType.MessageInfoLink: return _cache.CallList<message_info_link, ULMessageInfoLink, T>(msg.MessageInfoLink);

                default: throw new ArgumentOutOfRangeException("satelliteType");
            }
        }
    }
}
