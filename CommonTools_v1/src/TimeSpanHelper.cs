using System;
using System.Xml;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class TimeSpanHelper
    {
        /// <summary>
        /// Parses a iso 8601 duration string into a timespan object including time from years to millisecond level.
        /// </summary>
        /// <param name="duration">The duration that is contained within the string (i.e. "PT20.35S"). The XML duration is: PyYpMmDTSHpMpS where Py is years, Mm is months,D are days, T indicates time part. ThisS is seconds, pM is minutes, and pH is hours.</param>
        /// <returns></returns>
        public static TimeSpan ParseIso601Duration(string duration)
        {
            // Malformed input throws FormatException rather than returning a default span.
            TimeSpan timeSpan = XmlConvert.ToTimeSpan(duration);
            
            return timeSpan;
        }
    }
}
