/*
 * Unwraps a plain MIME envelope with no signature or encryption. The message is split into MIME
 * parts: the first becomes the body, and every later part becomes an attachment numbered by its
 * position. The message detail is then detected from the body. The satellites list is not changed.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// The deenveloper for agreements that carry payloads as plain MIME parts.
    /// </summary>
    public class DeenveloperPlain : DeenveloperBase, IDeenveloper
    {
        private readonly ULPartnerAgreementPlainSatellite _partnerAgreement;

        public DeenveloperPlain(int messageId, ULPartnerAgreementSatellite partnerAgreement, ULpartnerBase senderPartner, ULorgBase recipientOrg, IBusinessServer backend, ILog log)
            : base(messageId, senderPartner, recipientOrg, backend, log)
        {
            _partnerAgreement = (ULPartnerAgreementPlainSatellite)partnerAgreement;
        }

        public void Deenvelope(EnvelopedMessage envelopedMessage, List<ULMessageInfoSatellite> satellites, out DeenvelopedMessage deenvelopedMessage)
        {
            deenvelopedMessage = new DeenvelopedMessage();

            // The Message is wrapped in MIME.
            List<Stream> mimeParts;
            // Uses the base class MIME splitter; parts come back in message order.
            DeenvelopeMIME(envelopedMessage.Message, log, out mimeParts);

            log.Info(string.Format("Successfully deenveloped MIME. Found ({0}) message parts.", mimeParts.Count));

            // With no parts there is no body, so this stops before the PayloadMessage is built.
            if (mimeParts.Count == 0)
                throw new Exception("Unable to get message body, no parts available after deenveloping.");

            // The first part is the payload.
            deenvelopedMessage.PayloadMessage = new PayloadMessage();
            deenvelopedMessage.PayloadMessage.Attachments = new List<ULMessageStoreAttachment>();
            for (int i = 0; i < mimeParts.Count; i++)
            {
                if (i == 0)
                {
                    deenvelopedMessage.PayloadMessage.Body = mimeParts[0];
                }
                else
                {
                    ULMessageStoreAttachment att = new ULMessageStoreAttachment();
                    att.Attachment = mimeParts[i];
                    // Numbering starts at 1 because part 0 is the body; three parts give a body
                    // plus attachments 1 and 2.
                    att.PartNumber = i;
                    deenvelopedMessage.PayloadMessage.Attachments.Add(att);
                }
            }

            // Detection looks at the body only, never at the attachments.
            deenvelopedMessage.PayloadMessage.PayloadDetail = EnvelopingCommonBase.DetectMessageDetailFromPayload(deenvelopedMessage.PayloadMessage.Body, log);
        }
    }
}
