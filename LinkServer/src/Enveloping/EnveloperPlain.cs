/*
 * Wraps an outgoing payload in a MIME message without changing it. The body and attachments go to
 * the base class's EnvelopeMIME as they are, and the only choice made here is the content type,
 * picked from the payload's message type. Only the MIME envelope type is accepted.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public class EnveloperPlain : EnveloperBase, IEnveloper
    {
        private readonly ULPartnerAgreementPlainSatellite _partnerAgreement;

        public EnveloperPlain(
            int messageId,
            ULPartnerAgreementSatellite partnerAgreement,
            ULpartnerBase recipientPartner,
            ULorgBase senderOrg,
            ULintegrationBase senderIntegration,
            IBusinessServer backend,
            ILog log)
            : base(messageId, recipientPartner, senderOrg, senderIntegration, backend, log)
        {
            // This is a direct cast, so an agreement of any other satellite subtype throws
            // InvalidCastException at construction.
            this._partnerAgreement = (ULPartnerAgreementPlainSatellite)partnerAgreement;
        }

        public void Envelope(string subject, string conversationId, PayloadMessage payload, List<ULMessageInfoSatellite> satellites, enumEnvelopeType envelopeType, string messageType, out EnvelopedMessage envelopedMessage)
        {
            if (envelopeType != enumEnvelopeType.Mime)
            {
                throw new Exception(string.Format("Unable to envelope to envelope type ({0}). The plain eveloper only supports MIME.", envelopeType));
            }

            if (subject == null)
            {
                subject = "Electronic message";
            }

            // The content type defaults to XML, and only the three EDIFACT-style message types
            // switch it. Matching ignores case through ToUpper, so "edifact" gives EDIFACT, while
            // a missing PayloadDetail, an empty message type or any other value keeps XML.
            enumContentType mimeEbxml = enumContentType.XML;
            if (payload.PayloadDetail != null && !string.IsNullOrEmpty(payload.PayloadDetail.MessageType))
            {
                string pType = payload.PayloadDetail.MessageType.ToUpper();
                switch(pType)
                {
                    case "EDIFACT":
                    case "OPPGJORSKRAVEDIFACT":
                    case "SVARMELDING":
                        mimeEbxml = enumContentType.EDIFACT;
                        break;
                }
            }

            envelopedMessage = new EnvelopedMessage();
            // The payload's body stream and attachment list are passed on as they are; nothing is
            // copied or rewound here.
            envelopedMessage.Message = EnvelopeMIME(subject, payload.Body, payload.Attachments, mimeEbxml);
            envelopedMessage.EnvelopeType = enumEnvelopeType.Mime;
        }
    }
}
