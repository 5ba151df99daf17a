/*
 * Sends a message stored as MIME over SMTP. SendMessage parses the stream into a MimeMessage, logs
 * its recipients, passes it to the inherited SendMessage overload and disposes it afterwards. No
 * application receipts are returned.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ComHandlers
{
    public class SMTPHandler : SMTPBase, IOutputHandler
    {
        public SMTPHandler(ULAdapterSatelliteSmtp settings) : base(settings)
        {
        }

        public void SendMessage(Stream messageStream, MessageLeafWrapper message, out List<ApplicationReceipt> applicationReceipts, ILog log, bool acceptInvalidSSN)
        {
            applicationReceipts = null;

            using (MimeMessage mimeMessage = new MimeMessage(messageStream, log))
            {
                // With no recipients nothing is logged, but the message is still handed to the
                // send below.
                if (mimeMessage.Recipients != null && mimeMessage.Recipients.Count > 0)
                {
                    StringBuilder sb;

                    if (mimeMessage.Recipients.Count == 1)
                    {
                        log.Info(string.Format("Sending message with SMTP to recipient email address ({0}).", mimeMessage.Recipients[0].Address));
                    }

                    else
                    {
                        // Two or more recipients are joined with commas: addresses A and B are
                        // logged as "A, B".
                        sb = new StringBuilder();

                        foreach (MimeRecipient messageRecipientEmail in mimeMessage.Recipients)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append(", ");
                            }

                            sb.Append(messageRecipientEmail.Address);
                        }

                        log.Info(string.Format("Sending message with SMTP to multiple recipient email addresses ({0}).", sb));
                    }
                }

                // Calls the base overload that takes a MimeMessage, not this method, so there is
                // no recursion.
                SendMessage(mimeMessage, log);
            }
        }

        public void Dispose()
        {
        }
    }
}
