/*
 * Renders a certificate expiry report as an XHTML mail body: a fixed head with inline CSS, a
 * six-column header row, then one table row per certificate entry. Everything is built in a single
 * StringBuilder and returned as a string. Every cell value passes through Encode, so names or
 * other certificate text cannot inject markup. An empty list yields a table with only the header
 * row.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail
{
    /// <summary>
    /// HTML template for certificate expiration mail.
    /// </summary>
    public static class CertificateNotifierHtmlMailTemplate
    {
        /// <summary>
        /// Process template and create mail html
        /// </summary>
        /// <param name="certOrgInfoList">certificate and org information list</param>
        /// <returns>Html</returns>
        public static string GetHtml(IList<X509CertificateOrgInfo> certOrgInfoList)
        {
            var sb = new StringBuilder();
            
            // The html start tag is left open here so the namespace attribute can be appended
            // before it is closed on the next line.
            sb.Append("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"  \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">\r\n<html");
            sb.Append(" xmlns=\"http://www.w3.org/1999/xhtml\"");
            sb.Append(">\r\n    <head>\r\n        <style>\r\n            body{font-family: Tahoma; font-size: 10pt;}table{border: 1px solid #CCCCCC; border-collapse: collapse;}\r\n            th{border: 1px solid #CCCCCC; background: #dddddd; padding: 8px; }\r\n            td{border: 1px solid #CCCCCC; padding: 8px; }\r\n        </style>\r\n    </head>\r\n    <body>\r\n        <table>\r\n            <tr>\r\n                <th>Org/partner navn</th>\r\n                <th>Org eller partner</th>\r\n                <th>Dager til utløp</th>\r\n                <th>Navn</th>\r\n                <th>Type sertifikat</th>\r\n                <th>Gyldighestperiode</th>\r\n            </tr>\r\n");
                   // Cells are appended in the same order as the header columns above, so adding
                   // or moving a column means changing both places.
                   foreach (var cert in certOrgInfoList) {
sb.Append("                <tr>\r\n                    <td>");
sb.Append(Encode(cert.OrgName));
sb.Append("</td>\r\n                    <td>");
sb.Append(Encode(cert.OrgType));
sb.Append("</td>\r\n                    <td>");
sb.Append(Encode(cert.DaysToExpire));
sb.Append("</td>\r\n                    <td>");
sb.Append(Encode(cert.FriendlyName));
sb.Append("</td>\r\n                    <td>");
sb.Append(Encode(cert.Type));
sb.Append("</td>\r\n                    <td>");
sb.Append(Encode(cert.Valid));
sb.Append("</td>\r\n                </tr>\r\n");
}
sb.Append("        </table>\r\n    </body>\r\n</html>");
            return sb.ToString();
        }

        private static string Encode(object value)
        {
            // Null yields null, which StringBuilder.Append treats as nothing, leaving an empty
            // cell instead of throwing on ToString.
            return value == null ? null : WebUtility.HtmlEncode(value.ToString());
        }
    }
}
