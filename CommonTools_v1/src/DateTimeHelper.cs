using System;
using System.Globalization;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class DateTimeHelper
    {
        /// <summary>
        /// Formats a time as ISO 8601 without zone, e.g. "2024-05-01T12:30:00".
        /// </summary>
        public static string ToISO8601(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// As ToISO8601; null when there is no time.
        /// </summary>
        public static string ToISO(DateTime? dateTime)
        {
            return dateTime.HasValue ? ToISO8601(dateTime.Value) : null;
        }

        /// <summary>
        /// Formats a time as an ISO 8601 / xsd:dateTime string that always carries its zone offset (i.e. "2024-05-01T12:30:00.000+02:00").
        /// </summary>
        public static string ToISO8601WithZone(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
        }
    }
}
