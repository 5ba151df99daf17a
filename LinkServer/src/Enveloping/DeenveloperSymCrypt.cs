/*
 * Unwraps a MIME envelope whose non-text parts are encrypted with the partner agreement's
 * symmetric setting. Empty parts are dropped, text parts are kept unchanged and every other part
 * is decrypted into a new stream. The first decrypted part becomes the body and all other parts
 * become attachments. If nothing was decrypted, the first attachment is promoted to body.
 * Attachments are then renumbered from 0 and the message detail is detected from the body; the
 * method throws when there are no parts or no body.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public class DeenveloperSymCrypt : DeenveloperBase, IDeenveloper
    {
        /// <summary>
        /// Supplies the SymCryptSetting used to decrypt every non-text part of the message.
        /// </summary>
        private readonly ULPartnerAgreementSymCryptSatellite _partnerAgreement;

        public DeenveloperSymCrypt(int messageId, ULPartnerAgreementSatellite partnerAgreement, ULpartnerBase senderPartner,  ULorgBase recipientOrg, IBusinessServer backend, ILog log)
            : base(messageId, senderPartner, recipientOrg, backend, log)
        {
            _partnerAgreement = (ULPartnerAgreementSymCryptSatellite)partnerAgreement;
        }

        public void Deenvelope(EnvelopedMessage envelopedMessage, List<ULMessageInfoSatellite> satellites, out DeenvelopedMessage deenvelopedMessage)
        {
            deenvelopedMessage = new DeenvelopedMessage();
            // The same setting is used for every part in the message.
            ULSymCryptSetting symCryptSetting = _partnerAgreement.SymCryptSetting;

            // The Message is wrapped in MIME.
            MimeMessage mimeMessage = new MimeMessage(envelopedMessage.Message, log);
            IList<MimeAttachment> mimeParts = mimeMessage.Attachments;

            log.Info(string.Format("Successfully deenveloped MIME. Found ({0}) message parts.", mimeParts.Count));

            // This check counts raw parts, so a message whose parts are all empty passes here and
            // fails later at the body check.
            if (mimeParts.Count == 0)
                throw new Exception("Unable to get message body, no parts available after deenveloping MIME.");

            deenvelopedMessage.PayloadMessage = new PayloadMessage();
            deenvelopedMessage.PayloadMessage.Attachments = new List<ULMessageStoreAttachment>();
            foreach (MimeAttachment mimePart in mimeParts)
            {
                Stream content = mimePart.GetAttachment();

                //If empty mime part discard it
                if (content.Length == 0)
                {
                    // Empty parts are dropped before the decrypt decision, so they never become
                    // the body or an attachment.
                    log.Info(string.Format("Discarding empty mime attachment with content id ({0}).", mimePart.ContentId));
                    continue;
                }

                // Parts are decrypted by default. Only a content type starting with "text" skips
                // decryption, compared without regard to case, so "TEXT/plain" also counts; a part
                // with no content type is decrypted.
                bool decrypt = true;

                //Skip all text attachments
                if (mimePart.ContentType != null && mimePart.ContentType.ToLower().StartsWith("text"))
                    decrypt = false;

                Stream attachment;
                if (decrypt)
                {
                    // The output stream is sized from the encrypted length.
                    attachment = StreamHelper.GetSafeStream(content.Length);
                    SymCrypt.Decrypt(symCryptSetting, content, attachment);
                }
                else
                {
                    attachment = content;
                }

                // Both decrypted and passed-through streams are rewound so whoever reads them next
                // starts at byte 0.
                attachment.Position = 0;

                // Check to see if body is empty and decrypt == true.
                // If yes, set the body. 
                // A sender typically sends atm files seperatly. This is so that the recipients atm program detects that it is the right file.
                if (decrypt && deenvelopedMessage.PayloadMessage.Body == null)
                {
                    // Only the first decrypted part is used. For parts [text, encrypted A,
                    // encrypted B], A becomes the body and the text part and B become attachments,
                    // in that order.
                    deenvelopedMessage.PayloadMessage.Body = attachment;
                }
                else
                {
                    ULMessageStoreAttachment att = new ULMessageStoreAttachment();
                    att.Attachment = attachment;
                    deenvelopedMessage.PayloadMessage.Attachments.Add(att);
                }
            }

            // No encrypted part found, use the first attachment as body.
            if (deenvelopedMessage.PayloadMessage.Body == null && deenvelopedMessage.PayloadMessage.Attachments.Count > 0)
            {
                // Reached only when every non-empty part was text; that first text part becomes
                // the body.
                deenvelopedMessage.PayloadMessage.Body = deenvelopedMessage.PayloadMessage.Attachments[0].Attachment;
                deenvelopedMessage.PayloadMessage.Attachments.RemoveAt(0);
                log.Info("No encrypted MIME attachment was found. Setting the first MIME attachment as message body.");
            }

            // Iterate over deenvelopedMessage.PayloadMessage.Attachments and update the part numbers
            for (int i = 0; i < deenvelopedMessage.PayloadMessage.Attachments.Count; i++)
            {
                // Numbering starts at 0 here, unlike the plain deenveloper, because the body was
                // taken out of the list first.
                deenvelopedMessage.PayloadMessage.Attachments[i].PartNumber = i;
            }

            if (deenvelopedMessage.PayloadMessage.Body == null)
            {
                // Reached only when every MIME part was empty.
                throw new Exception("Unable to set message body, deenvelopedMessage.PayloadMessage.Body was null.");
            }
            else
            {
                deenvelopedMessage.PayloadMessage.PayloadDetail = EnvelopingCommonBase.DetectMessageDetailFromPayload(deenvelopedMessage.PayloadMessage.Body, log);
            }
        }
    }
}
