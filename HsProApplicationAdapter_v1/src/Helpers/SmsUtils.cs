using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers
{
    public class SmsUtils
    {
        /// <summary>
        /// This changes the message: MobileNumber loses its spaces, but only when the three
        /// required fields are set.
        /// </summary>
        internal static bool ValidateMessage(HsKomSmsView message)
        {
            // Ikke gjør noe hvis ikke alle minimumsfelter er utfylt
            if (message.HostSmsId == 0 || String.IsNullOrEmpty(message.TextContent) ||
                String.IsNullOrEmpty(message.MobileNumber))
            {
                return false;
            }

            // Fjern mellomrom i telefonnr
            message.MobileNumber = message.MobileNumber.Replace(" ", "");

            // Bare godkjenn telefonnr som bare inneholder 0-9 tegn
            var nCheck = new Regex(@"\D");
            return (!nCheck.IsMatch(message.MobileNumber));
        }

        /// <summary>
        /// Returner meldingsteksten, kan inneholde feks. '%d%' som må byttes ut med forfallsdato
        /// </summary>
        /// <param name="text">Teksten til redigering på formen %d% - forfallsdato osv.</param>
        /// <param name="theTime">Dato som skal innføyes i meldingsteksten om nødvendig</param>
        /// <returns>Teksten med erstatning av angitte feil dersom dette finnes</returns>
        internal static String GetSmsText(String text, DateTime? theTime)
        {
            // If theTime is null, the text comes back unchanged and the %d% and %t% placeholders
            // stay in it.
            String sText = text;

            // Fixed to nb-NO, so the output does not depend on the server culture.
            var nw = new CultureInfo("nb-NO", true).DateTimeFormat;

            if (theTime.HasValue)
            {
                // "m" gives the day and month without the year; "t" gives the short time. If text
                // is null this throws.
                sText = sText.Replace("%d%", theTime.Value.ToString("m", nw));
                sText = sText.Replace("%t%", theTime.Value.ToString("t", nw));
            }

            return sText;
        }
    }
}
