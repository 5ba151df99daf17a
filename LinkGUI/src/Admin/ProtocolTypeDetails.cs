/*
 * Renders an adapter's protocol as a two-column HTML table. The first row holds the localised
 * label and the protocol's display name from enumProtocolTypeConverter. Then comes one row per
 * simple property of the section that GetSection picks for that protocol. Names and values are
 * HTML-encoded, and IsShown keeps password fields out.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// An adapter's protocol and the settings of that protocol as HTML for the detail views; no
    /// password is shown.
    /// </summary>
    public class ProtocolTypeDetails
    {
        private readonly ULadapter _adapter;

        public ProtocolTypeDetails(ULadapter adapter)
        {
            _adapter = adapter;
        }

        public string GetProtocolHTML()
        {
            // No adapter gives an empty string rather than an empty table.
            if (_adapter == null)
            {
                return string.Empty;
            }
            var sb = new StringBuilder();
            string protocolName = (string)new enumProtocolTypeConverter().Convert(_adapter.ProtocolType, typeof(string), null, null);
            sb.AppendFormat("<table><tr><td>{0}</td><td>{1}</td></tr>", WebUtility.HtmlEncode(Properties.Resources.ProtocolSettingsControl_Protocol), WebUtility.HtmlEncode(protocolName));
            // Null for NoProtocol or any unmapped type, in which case the table has only the
            // protocol row.
            object section = GetSection();
            if (section != null)
            {
                foreach (var property in section.GetType().GetProperties().Where(IsShown))
                {
                    // Property names are shown as they are, not localised; Convert.ToString turns
                    // a null value into an empty string.
                    sb.AppendFormat("<tr><td>{0}</td><td>{1}</td></tr>", WebUtility.HtmlEncode(property.Name),
                        WebUtility.HtmlEncode(Convert.ToString(property.GetValue(section, null))));
                }
            }
            sb.Append("</table>");
            return sb.ToString();
        }

        private static bool IsShown(System.Reflection.PropertyInfo property)
        {
            // Unwraps nullables so that an int? property counts as int.
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            // Keeps only readable, non-indexed properties of primitive, enum or string type;
            // GetValue with no index would fail on an indexer. Any name containing Password in any
            // case, such as SmtpPassword, is left out, and so is the Error property.
            return property.CanRead && property.GetIndexParameters().Length == 0
                && (type.IsPrimitive || type.IsEnum || type == typeof(string))
                && property.Name.IndexOf("Password", StringComparison.OrdinalIgnoreCase) < 0 && property.Name != "Error";
        }

        private object GetSection()
        {
            switch (_adapter.ProtocolType)
            {
                case enumProtocolType.Webservices: return _adapter.AdapterExternalClient;
                case enumProtocolType.Hdd: return _adapter.AdapterHdd;
                case enumProtocolType.Pop3: return _adapter.AdapterPop3;
                case enumProtocolType.Smtp: return _adapter.AdapterSmtp;
                case enumProtocolType.Noark: return _adapter.AdapterNoarkExchange;
                case enumProtocolType.NoarkServer: return _adapter.AdapterNoarkExchangeServer;
                case enumProtocolType.Hspro: return _adapter.AdapterHspro;
                case enumProtocolType.Profil: return _adapter.AdapterProfil;
                case enumProtocolType.Bupdata: return _adapter.AdapterBupdata;
                case enumProtocolType.Opus: return _adapter.AdapterOpus;
                case enumProtocolType.OpusWs: return _adapter.AdapterOpusWs;
                case enumProtocolType.EDIStor: return _adapter.AdapterFtp;
                default: return null;
            }
        }
    }
}
