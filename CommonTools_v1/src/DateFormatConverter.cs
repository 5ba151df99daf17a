using System;
using System.Globalization;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Formats a time the way the log lines show it, e.g. "2024-05-01 12:30:00".
    /// </summary>
    public class DateFormatConverter
    {
        public string Convert(DateTime dateTime)
        {
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }
}
