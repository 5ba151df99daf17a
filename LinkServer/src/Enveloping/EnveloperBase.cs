/*
 * Base for enveloping classes that holds the sender organisation, sender integration and recipient
 * partner given at construction. It builds a MIME envelope from a message body and optional
 * attachments, taking the From and To addresses from those stored parties. The static address
 * helpers can also be called without an instance. ParseEnvelopedMessage works in the reverse
 * direction: it turns a stored enveloped message into a parsed MIME or WEX message according to
 * its envelope type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public abstract class EnveloperBase : EnvelopingCommonBase
    {
        private readonly ULpartnerBase _recipientPartner;
        private readonly ULorgBase _senderOrg;
        /// <summary>
        /// May be null. The From-address helper checks for null before reading the override flag.
        /// </summary>
        private readonly ULintegrationBase _senderIntegration;



        protected EnveloperBase(int messageId,ULpartnerBase recipientPartner, ULorgBase senderOrg, ULintegrationBase senderIntegration, IBusinessServer backend, ILog log)
            : base(messageId, backend, log)
        {
            _recipientPartner = recipientPartner;
            _senderOrg = senderOrg;
            _senderIntegration = senderIntegration;
        }

        protected ULpartnerBase RecipientPartner { get { return _recipientPartner; } }
        protected ULorgBase SenderOrg { get { return _senderOrg; } }
        protected ULintegrationBase SenderIntegration { get { return _senderIntegration; } }


    
        /// <summary>
        /// Eveloping a message by use of MIME
        /// </summary>
        protected Stream EnvelopeMIME(string subject, Stream messageBody, IEnumerable<ULMessageStoreAttachment> attachments, enumContentType contentType)
        {
            ObservableCollection<MimeAttachment> mimeAttachments = new ObservableCollection<MimeAttachment>();
            // One counter numbers every content id. The body gets ref0 and attachments get ref1,
            // ref2 and so on in enumeration order. For example, a body with two attachments yields
            // ref0, ref1 and ref2.
            int i = 0;

            log.Info("Going to envelope message with MIME.");

            // Message body
            MimeAttachment body = new MimeAttachment("ref" + (i++), contentType, messageBody);
            mimeAttachments.Add(body);

            // Reading Stream.Length needs a stream that supports seeking. A non-seekable body or
            // attachment stream throws NotSupportedException at these log calls.
            log.Info(string.Format("Added message body with content id ({0}), content type ({1}), message length ({2}) to MIME envelope.",
                body.ContentId, body.ContentType, messageBody.Length));

            // Attachments
            if (attachments != null)
            {
                // A null attachments sequence produces a body-only envelope. An empty sequence
                // gives the same result.
                foreach (var attachment in attachments)
                {
                    // Each attachment takes the contentType passed for the body, not a type of its
                    // own.
                    MimeAttachment at = new MimeAttachment("ref" + (i++), contentType, attachment.Attachment);
                    mimeAttachments.Add(at);

                    log.Info(string.Format("Added attachment with content id ({0}), content type ({1}), message length ({2}) to MIME envelope.",
                        at.ContentId, at.ContentType, attachment.Attachment.Length));
                }
            }

            // Both parties come from the fields set in the constructor, resolved through the
            // static helpers below.
            MimeRecipient from = GetFromMimeRecipient();
            MimeRecipient to = GetToMimeRecipient();

            MimeMessage message = new MimeMessage(subject, from, to, mimeAttachments);
            log.Info(string.Format("Created MIME message. Sender ({0}), recipient ({1}), number of message parts ({2})", from, to, mimeAttachments.Count));
            
            Stream result = message.WriteToArray();
            log.Info(string.Format("Successfully serialized MIME message into a byte stream of length ({0})", result.Length));

            return result;
        }

        protected MimeRecipient GetFromMimeRecipient()
        {
            return GetFromMimeRecipient(SenderOrg, SenderIntegration);
        }

        protected MimeRecipient GetToMimeRecipient()
        {
            return GetToMimeRecipient(RecipientPartner);
            
        }

        public static MimeRecipient GetFromMimeRecipient(ULorgBase senderOrg,ULintegrationBase senderIntegration)
        {
            // The integration's email address is used only when an integration exists and its
            // EmailAddressOverride flag is set. Otherwise the organisation's address is used. The
            // display name is always the organisation name.
            if (senderIntegration != null && senderIntegration.EmailAddressOverride)
                return new MimeRecipient(senderOrg.Name, senderIntegration.EmailAddress);

            return new MimeRecipient(senderOrg.Name, senderOrg.EmailAddress);
        }

        public static MimeRecipient GetToMimeRecipient(ULpartnerBase recipientPartner)
        {
            return new MimeRecipient(recipientPartner.Name, recipientPartner.EmailAddress);
        }

        public static IEnvelopedMessage ParseEnvelopedMessage(ServerCommon.EnvelopedMessage envelopedMessage, ILog log)
        {
            switch (envelopedMessage.EnvelopeType)
            {
                case enumEnvelopeType.MIME:
                    return new MimeMessage(envelopedMessage.Message, log);

                // Casts the instance to WexEnvelopedMessage. An instance tagged WEX but of another
                // type throws InvalidCastException.
                case enumEnvelopeType.WEX:
                    return new WexMessage(
                        ((WexEnvelopedMessage)envelopedMessage).Filename,
                        ((WexEnvelopedMessage)envelopedMessage).RecipientEmail,
                        envelopedMessage.Message);

                // Envelope types other than MIME and WEX cannot be parsed and raise an exception.
                default: throw new ArgumentOutOfRangeException(string.Format("Unknown envelope type ({0}). Unable to parse envelope.", envelopedMessage.EnvelopeType));
            }
        }
    }
}
