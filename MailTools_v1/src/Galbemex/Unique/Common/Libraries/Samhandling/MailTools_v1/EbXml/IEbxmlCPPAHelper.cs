/*
 * Declares layered contracts over the CPA/CPP schema types: a helper that looks up party info,
 * service and action bindings, delivery channels, transports and doc exchanges; a manipulator that
 * also edits a party's ids and name; and a profile helper that also exposes the profile root.
 */
using System;
using System.Collections.Generic;
using www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// IEbxmlCPPAHelper contains simple methods used in most scenarios
    /// </summary>
    public interface IEbxmlCPPAHelper
    {
        IList<PartyInfo> ListPartyInfo { get; }

        PartyInfo GetPartyInfo(string partyName);

        ServiceBinding GetServiceBinding(PartyInfo partyInfo, string role, string serviceName, string actionName, bool isSender) ;

        ActionBindingtype GetActionBinding(ServiceBinding serviceBinding, string actionName, bool isSender) ;

        DeliveryChannel GetDeliveryChannel(PartyInfo partyInfo, string channelId);

        Transport GetTransport(PartyInfo partyInfo, string transportId);

        DocExchange GetDocExchange(PartyInfo partyInfo, string docExchangeId);
    }

    public interface IEbxmlCPPAManipulator : IEbxmlCPPAHelper
    {
        void ClearPartyInfoIdBase(PartyInfo partyInfo);
        void AddPartyInfoId(PartyInfo partyInfo, Uri typeId, string id);
        void SetPartyName(PartyInfo partyInfo, string partyName);
    }

    

    public interface IEbxmlCPPHelper : IEbxmlCPPAManipulator
    {
        CollaborationProtocolProfile GetCPPRoot();
        /// <summary>
        /// Overload with no PartyInfo argument, beside the SetPartyName(PartyInfo, string)
        /// inherited from IEbxmlCPPAManipulator.
        /// </summary>
        void SetPartyName(string partyName);
    }
}
