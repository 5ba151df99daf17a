/*
 * Renders recently updated partners as an XHTML mail body with a four-column table of id, name,
 * last update time and creation flag, with one row per ULpartner.
 * PartnerUpdateNotifier.GetEmailMessage calls it only after skipping null or empty lists. Values
 * go through the local Encode helper, which HTML-encodes their text.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail
{
    /// <summary>
    /// HTML template for partner update notification mail.
    /// </summary>
    public static class PartnerUpdateHtmlMailTemplate
    {
        /// <summary>
        /// Process template and create mail html
        /// </summary>
        /// <param name="partners">partners</param>
        /// <returns>Html</returns>
        public static string GetHtml(IList<ULpartner> partners)
        {
            var sb = new StringBuilder();
            
            sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"  \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n<html");
            sb.Append(" xmlns=\"http://www.w3.org/1999/xhtml\"");
            // These header columns must stay in step with the four cells appended per partner in
            // the loop.
            sb.Append(">\r\n    <head>\r\n        <style>\r\n            body{font-family: Tahoma; font-size: 10pt;}table{border: 1px solid #CCCCCC; border-collapse: collapse;}\r\n            th{border: 1px solid #CCCCCC; background: #dddddd; padding: 8px; }\r\n            td{border: 1px solid #CCCCCC; padding: 8px; }\r\n        </style>\r\n    </head>\r\n    <body>\r\n        <table>\r\n            <tr>\r\n                <th>Partner id</th>\r\n                <th>Partner navn</th>\r\n                <th>Sist oppdatert (OSEAN)</th>\r\n                <th>Opprettet (av)</th>\r\n            </tr>\r\n");
                   foreach (ULpartner partner in partners) {
sb.Append("                <tr>\r\n                    <td>");
sb.Append(Encode(partner.PartnerId));
sb.Append("</td>\r\n                    <td>");
sb.Append(Encode(partner.Name));
sb.Append("</td>\r\n                    <td>");
// LastUpdated is turned into text by ToString, so the date follows the current culture's format.
sb.Append(Encode((object)partner.LastUpdated));
sb.Append("</td>\r\n                    <td>");
sb.Append(Encode((object)partner.AutoCreated));
sb.Append("</td>\r\n                </tr>\r\n");
}
sb.Append("        </table>\r\n    </body>\r\n</html>");
            return sb.ToString();
        }

        private static string Encode(object value)
        {
            // Null is checked before ToString is called; a null result appends nothing to the
            // builder, so the cell is left empty.
            return value == null ? null : WebUtility.HtmlEncode(value.ToString());
        }
    }
}
