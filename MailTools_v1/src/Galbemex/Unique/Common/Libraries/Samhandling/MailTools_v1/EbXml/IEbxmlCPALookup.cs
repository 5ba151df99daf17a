/*
 * Adds two lookups to IEbxmlCPPAHelper: the delivery channels of a party, filtered by channel ids
 * and a sender flag, and the agreement's root object.
 */
using System.Collections.Generic;
using www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// Lookups in a collaboration protocol agreement (CPA).
    /// </summary>
    public interface IEbxmlCPALookup : IEbxmlCPPAHelper
    {
        List<DeliveryChannel> GetDeliveryChannelSMTP(PartyInfo partyInfo, IList<string> channelIds, bool isSender);
        CollaborationProtocolAgreement GetCPARoot();
    }
}
