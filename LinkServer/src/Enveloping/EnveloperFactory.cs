/*
 * Picks the enveloper for an outgoing message from the partner agreement's type, in the same way
 * as the de-enveloper factory: ebXML, symmetric-crypt and plain agreements each map to one class,
 * and any other type throws ArgumentOutOfRangeException. Unlike the incoming side, ebXML has a
 * single enveloper here with no lookup of the cached agreement. The sender integration is passed
 * through to every enveloper.
 */
using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public static class EnveloperFactory
    {
        public static IEnveloper Create(
            int messageId,
            ULPartnerAgreementSatellite partnerAgreement,
            ULpartnerBase recipientPartner,
            ULorgBase senderOrg,
            ULintegrationBase senderIntegration,
            IBusinessLayer backend,
            ILog log
            )
        {
            // Each case must hand the agreement to the class whose constructor expects that
            // subtype, because EnveloperSymCrypt and EnveloperPlain cast it directly and throw
            // InvalidCastException on a mismatch.
            switch (partnerAgreement.AgreementType)
            {
                case enumAgreementType.Ebxml:

                    return new EnveloperEbXml(
                        messageId,
                        partnerAgreement,
                        recipientPartner,
                        senderOrg,
                        senderIntegration,
                        backend,
                        log);
                case enumAgreementType.SymCrypt:
                    return new EnveloperSymCrypt(
                        messageId,
                        partnerAgreement,
                        recipientPartner,
                        senderOrg,
                        senderIntegration,
                        backend,
                        log);
                case enumAgreementType.Plain:

                    return new EnveloperPlain(
                        messageId,
                        partnerAgreement,
                        recipientPartner,
                        senderOrg,
                        senderIntegration,
                        backend,
                        log);
                default:

                    throw new ArgumentOutOfRangeException(string.Format("Unknown partner agreement type ({0}).", partnerAgreement.AgreementType));
            }
        }
    }
}
