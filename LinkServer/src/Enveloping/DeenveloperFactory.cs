/*
 * Picks the de-enveloper for an incoming message from the partner agreement's type. ebXML
 * agreements get either the Messaging Agent variant or the standard Link one, symmetric-crypt and
 * plain agreements get their own classes, and any other type throws. The factory keeps no state,
 * and every call builds a new instance from its arguments.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public static class DeenveloperFactory
    {
        public static IDeenveloper Create(
            int messageId,
            ULPartnerAgreementSatellite partnerAgreement,
            ULpartnerBase senderPartner,
            ULorgBase recipientOrg,
            IBusinessLayer backend,
            ILog log
            )
        {
            switch (partnerAgreement.AgreementType)
            {
                case enumAgreementType.Ebxml:

                    // An agreement on the FenreRel process is the Messaging Agent's form; every
                    // other incoming ebXML goes through the Link standard unwrapper.
                    ULPartnerAgreementEbxml loaded = LoadedConfiguration.GetPartnerAgreement(partnerAgreement.PartnerAgreementId) as ULPartnerAgreementEbxml;
                    // The cached agreement is looked up by id and cast with as, so a missing
                    // entry, a non-ebXML agreement or one without a CPPA all fall through to the
                    // standard de-enveloper. The Messaging Agent variant is built without the
                    // agreement or the sender partner.
                    if (loaded != null && loaded.Cppa != null && loaded.Cppa.Process == enumEbxmlProcess.FenreRel)
                        return new DeenveloperEbXmlLinkMA(messageId, recipientOrg, backend, log);
                    return new DeenveloperEbXmlLinkStandard(
                        messageId,
                        partnerAgreement,
                        senderPartner,
                        recipientOrg,
                        backend,
                        log);
                case enumAgreementType.SymCrypt:
                    return new DeenveloperSymCrypt(
                        messageId,
                        partnerAgreement,
                        senderPartner,
                        recipientOrg,
                        backend,
                        log);
                case enumAgreementType.Plain:

                    return new DeenveloperPlain(
                        messageId,
                        partnerAgreement,
                        senderPartner,
                        recipientOrg,
                        backend,
                        log);
                default:

                    // Reached for any agreement type that has no case above; no de-enveloper is
                    // created.
                    throw new ArgumentOutOfRangeException(string.Format("Unknown partner agreement type ({0}).", partnerAgreement.AgreementType));
            }
        }
    }
}
