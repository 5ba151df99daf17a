/*
 * Renders notification messages as an XHTML mail body with an eight-column table: id, status,
 * type, received, sent, from, to and log entry. The messages sequence is enumerated once. Each
 * item adds one row whose cells are HTML-encoded strings taken straight from INotificationMsg,
 * such as LinkNotificationMessageData. When the sequence is empty, no rows are added and only the
 * header remains.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail
{
    /// <summary>
    /// HTML template for failed messages notification mail.
    /// </summary>
    public static class FailedMessagesHtmlMailTemplate
    {
        /// <summary>
        /// Process template and create mail html
        /// </summary>
        /// <param name="messages">messages</param>
        /// <returns>Html</returns>
        public static string GetHtml(IEnumerable<INotificationMsg> messages)
        {
            var sb = new StringBuilder();
            
            sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"  \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n<html");
            sb.Append(" xmlns=\"http://www.w3.org/1999/xhtml\"");
            // The header labels are in Norwegian, and their order sets the column layout that the
            // loop below must follow.
            sb.Append(">\r\n    <head>\r\n        <style>\r\n            body{font-family: Tahoma; font-size: 10pt;}table{border: 1px solid #CCCCCC; border-collapse: collapse;}\r\n            th{border: 1px solid #CCCCCC; background: #dddddd; padding: 8px; }\r\n            td{border: 1px solid #CCCCCC; padding: 8px; }\r\n        </style>\r\n    </head>\r\n    <body>\r\n        <table>\r\n            <tr>\r\n                <th>Id</th>\r\n                <th>Meldingsstatus</th>\r\n                <th>Meldingstype</th>\r\n                <th>Mottatt</th>\r\n                <th>Sendt</th>\r\n                <th>Fra</th>\r\n                <th>Til</th>\r\n                <th>Logg</th>\r\n            </tr>\r\n");
                   foreach (var msg in messages) {
sb.Append("                <tr>\r\n                    <td>");
// WebUtility.HtmlEncode returns null for a null string, and appending null adds nothing, so a
// missing field becomes an empty cell.
sb.Append(WebUtility.HtmlEncode(msg.Id));
sb.Append("</td>\r\n                    <td>");
sb.Append(WebUtility.HtmlEncode(msg.MessageStatus));
sb.Append("</td>\r\n                    <td>");
sb.Append(WebUtility.HtmlEncode(msg.MessageType));
sb.Append("</td>\r\n                    <td>");
sb.Append(WebUtility.HtmlEncode(msg.Received));
sb.Append("</td>\r\n                    <td>");
sb.Append(WebUtility.HtmlEncode(msg.Sent));
sb.Append("</td>\r\n                    <td>");
sb.Append(WebUtility.HtmlEncode(msg.From));
sb.Append("</td>\r\n                    <td>");
sb.Append(WebUtility.HtmlEncode(msg.To));
sb.Append("</td>\r\n                    <td>");
// The log entry is free text, so encoding it keeps characters such as < or & from breaking the
// table.
sb.Append(WebUtility.HtmlEncode(msg.LogEntry));
sb.Append("</td>\r\n                </tr>\r\n");
}
sb.Append("        </table>\r\n    </body>\r\n</html>");
            return sb.ToString();
        }
    }
}
