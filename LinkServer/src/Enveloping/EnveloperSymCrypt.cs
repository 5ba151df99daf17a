/*
 * Encrypts an outgoing payload with the agreement's symmetric settings and wraps the result in a
 * MIME message. The body and each attachment are encrypted into new streams, which are rewound and
 * handed to the base class's EnvelopeMIME as binary content. Only the MIME envelope type is
 * accepted.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using System.IO;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public class EnveloperSymCrypt : EnveloperBase, IEnveloper
    {
        private readonly ULPartnerAgreementSymCryptSatellite _partnerAgreement;

        public EnveloperSymCrypt(
            int messageId,
            ULPartnerAgreementSatellite partnerAgreement,
            ULpartnerBase recipientPartner,
            ULorgBase senderOrg,
            ULintegrationBase senderIntegration,
            IBusinessServer backend,
            ILog log)
            : base(messageId, recipientPartner, senderOrg, senderIntegration, backend, log)
        {
            this._partnerAgreement = (ULPartnerAgreementSymCryptSatellite)partnerAgreement;
        }

        public void Envelope(string subject, string conversationId, PayloadMessage payload, List<ULMessageInfoSatellite> satellites, enumEnvelopeType envelopeType, string messageType, out EnvelopedMessage envelopedMessage)
        {
            if (envelopeType != enumEnvelopeType.Mime)
            {
                throw new Exception(string.Format("Unable to envelope to envelope type ({0}). The symcrypt eveloper only supports MIME.", envelopeType));
            }

            ULSymCryptSetting settings = this._partnerAgreement.SymCryptSetting;

            log.Info("Going to encrypt message body.", null);
            // GetSafeStream is called with the plaintext length, and Encrypt writes into the
            // stream it returns. The position is then reset to 0 so that EnvelopeMIME reads the
            // ciphertext from its start rather than from where writing ended.
            Stream body = StreamHelper.GetSafeStream(payload.Body.Length);
            SymCrypt.Encrypt(settings, payload.Body, body, log);
            body.Position = 0;

            // A null attachment list gives an empty list. Each encrypted attachment keeps its
            // PartNumber, so the parts keep their original numbering. A null entry, or an entry
            // without a stream, throws and stops the whole envelope.
            List<ULMessageStoreAttachment> attachments = new List<ULMessageStoreAttachment>();
            if (payload.Attachments != null)
            {
                foreach (ULMessageStoreAttachment attachment in payload.Attachments)
                {
                    log.Info("Going to encrypt attachment.", null);
                    if (attachment == null || attachment.Attachment == null)
                    { 
                        throw new Exception("Attachment was null."); 
                    }
                    Stream buf = attachment.Attachment, newBuf = StreamHelper.GetSafeStream(buf.Length);

                    SymCrypt.Encrypt(settings, buf, newBuf, log);
                    newBuf.Position = 0;

                    ULMessageStoreAttachment newAttachment = new ULMessageStoreAttachment();
                    newAttachment.PartNumber = attachment.PartNumber;
                    newAttachment.Attachment = newBuf;

                    attachments.Add(newAttachment);
                }
            }

            if (subject == null)
            {
                // The subject falls back to the message type before the generic text: a null
                // subject with messageType "X" gives "X", and with both null the subject is
                // "Electronic message".
                subject = messageType ?? "Electronic message";
            }

            envelopedMessage = new EnvelopedMessage();
            // The content type is binary because the body and attachments are now ciphertext,
            // whatever their original format.
            envelopedMessage.Message = EnvelopeMIME(subject, body, attachments, enumContentType.Binary);
            envelopedMessage.EnvelopeType = enumEnvelopeType.Mime;
        }
    }
}
