/*
 * Deenvelopers build on this class, which keeps the sending partner and receiving org alongside
 * the message id, backend and log held by EnvelopingCommonBase. Its static MIME helper reads the
 * enveloped stream as a MimeMessage, collects each non-empty attachment as its own stream, and
 * throws when none remain, so callers get at least one attachment or an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    public abstract class DeenveloperBase : EnvelopingCommonBase
    {
        private readonly ULorgBase _recipientOrg;
        private readonly ULpartnerBase _senderPartner;

        protected DeenveloperBase(int messageId, ULpartnerBase senderPartner, ULorgBase recipientOrg, IBusinessServer backend, ILog log)
            : base(messageId, backend, log)
        {
            _recipientOrg = recipientOrg;
            _senderPartner = senderPartner;
        }

        protected ULorgBase RecipientOrg
        {
            get { return _recipientOrg; }
        }

        protected ULpartnerBase SenderPartner
        {
            get { return _senderPartner; }
        }

        /// <summary>
        /// Extracts attachments from a MIME-enveloped message.
        /// </summary>
        protected static void DeenvelopeMIME(Stream envelopedMessage, ILog log, out List<Stream> attachments)
        {
            using (var mimeMessage = new MimeMessage(envelopedMessage, log))
            {
                var mimeAttachments = mimeMessage.Attachments;
                attachments = new List<Stream>();

                foreach (var mimeAttachment in mimeAttachments)
                {
                    var attachment = mimeAttachment.GetAttachment();
                    // Zero-length parts are logged with their content id and skipped; for example,
                    // three attachments with one empty yield two streams.
                    if (attachment.Length == 0)
                    {
                        log.Info(string.Format("Discarding empty mime attachment with content id ({0}).", mimeAttachment.ContentId), null);
                        continue;
                    }
                    attachments.Add(attachment);
                }

                // An envelope with no attachments, or only empty ones, is an error rather than an
                // empty result.
                if (attachments.Count == 0) { throw new Exception("No attachments found in MIME envelope"); }
            }
        }
    }
}
