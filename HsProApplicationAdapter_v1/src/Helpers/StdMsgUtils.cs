/*
 * Holds two Norwegian status texts and turns any message into a minimal HTML page, returned as
 * bytes, for use where no real preview exists.
 */
using System.Text;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers
{
    internal static class StdMsgUtils
    {
        public const string NO_APPREC_AVAILABLE = "Ingen applikasjonskvittering tilgjengelig";
        public const string NO_PREVIEW_AVAILABLE = "Ingen forhåndsvisning for denne type melding";

        /// <summary>
        /// The message goes into the body as given, and the UTF-8 bytes carry no byte-order mark.
        /// </summary>
        public static byte[] NoHtml(string message)
        {
            // Enkelt HTML med beskjed:
            var html = string.Format(@"<!DOCTYPE HTML PUBLIC '-//W3C//DTD HTML 4.01 Transitional//EN' 'http://www.w3.org/TR/html4/loose.dtd'><html><head><title>No preview available</title></head><body><b><font size='4' face=Verdana>{0}</font></b></body></html>", message);

            var utf8 = new UTF8Encoding();
            return utf8.GetBytes(html);
        }
    }
}
