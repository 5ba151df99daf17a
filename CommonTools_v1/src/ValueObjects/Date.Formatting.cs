using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    /// <summary>
    /// Formatting and serialization of Date; the date is serialized as one DateTime value.
    /// </summary>
    public partial struct Date
    {
        private const string SerializationName = "date";

        private Date(SerializationInfo info, StreamingContext context)
        {
            _date = info.GetDateTime(SerializationName);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(SerializationName, _date);
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            return _date.ToString(format, formatProvider);
        }

        /// <summary>
        /// The short date form of the given culture.
        /// </summary>
        public string ToString(IFormatProvider provider)
        {
            return _date.ToString("d", provider);
        }
    }
}
