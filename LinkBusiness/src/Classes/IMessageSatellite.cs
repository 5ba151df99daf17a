/*
 * Exposes the satellite records of a message, most of them in Source and Destination pairs. The
 * pairs cover adapter, partner, organisation, MIME, EDI store and ebXML envelopes, integration,
 * message detail, ebXML directive, transport and the two SMS-related records. Attachment info has
 * only a source side. Receipts and the outbox record have no side at all.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
	public interface IMessageSatellite {
		ULMessageInfoAdapter SatSourceAdapterInfo { get; }
		ULMessageInfoAdapter SatDestinationAdapterInfo { get; }
		ULMessageInfoPartner SatSourcePartner { get; }
		ULMessageInfoPartner SatDestinationPartner { get; }
		ULMessageInfoOrg SatSourceOrg { get; }
		ULMessageInfoOrg SatDestinationOrg { get; }
		ULMessageInfoEnvelopeMime SatSourceEnvelopeMime { get; }
		ULMessageInfoEnvelopeEdiStor SatSourceEnvelopeEdiStor { get; }
		ULMessageInfoEnvelopeEdiStor SatDestinationEnvelopeEdiStor { get; }
		ULMessageInfoEnvelopeMime SatDestinationEnvelopeMime { get; }
		ULMessageInfoIntegration SatSourceIntegration { get; }
		ULMessageInfoIntegration SatDestinationIntegration { get; }
		ULMessageInfoEnvelopeEbxml SatSourceEnvelopeEbXml { get; }
		ULMessageInfoEnvelopeEbxml SatDestinationEnvelopeEbXml { get; }
		ULMessageInfoMessageDetail SatSourceMessageDetail { get; }
		ULMessageInfoMessageDetail SatDestinationMessageDetail { get; }
		ULMessageInfoEbxml SatSourceEbXmlDirective { get; }
		ULMessageInfoEbxml SatDestinationEbXmlDirective { get; }
		ULMessageInfoTransport SatSourceTransport { get; }
		ULMessageInfoTransport SatDestinationTransport { get; }
		ULMessageInfoSMSLink SatSourceSMSLink { get; }
		ULMessageInfoSMSLink SatDestinationSMSLink { get; }
		ULMessageInfoPSWinCom SatSourcePSWinCom { get; }
		ULMessageInfoPSWinCom SatDestinationPSWinCom { get; }
		ULMessageInfoAttachment SatSourceAttachmentInfo { get; }
		/// <summary>
		/// The only list-valued member, so one message can hold several receipts.
		/// </summary>
		List<ULMessageInfoReceipt> SatMessageInfoReceipts { get; }
		ULMessageInfoOutbox SatMessageInfoOutbox { get; }

  }
}
