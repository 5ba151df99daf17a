/*
 * Represents a calendar date without a time of day by wrapping a DateTime held at midnight: every
 * Date is built through new DateTime(year, month, day), so results of arithmetic, parsing and
 * conversion are cut to their date. Equality, ordering and hashing delegate to the wrapped
 * DateTime, which is sound because its time part is always zero. Among the IConvertible
 * conversions only those to DateTime succeed.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    [Serializable]
    public partial struct Date : IComparable, IFormattable, IConvertible, ISerializable, IComparable<Date>, IEquatable<Date>
    {
        /// <summary>
        /// MaxValue and MinValue span the DateTime range; default(Date) wraps midnight of 1 January
        /// year 1 and so equals MinValue.
        /// </summary>
        public static readonly Date MaxValue = new Date(9999, 12, 31);
        public static readonly Date MinValue = new Date(1, 1, 1);

        private readonly DateTime _date;

        /// <summary>
        /// Throws ArgumentOutOfRangeException from DateTime for an invalid combination, such as day
        /// 30 in February.
        /// </summary>
        public Date(int year, int month, int day)
        {
            _date = new DateTime(year, month, day);
        }

        /// <summary>
        /// Keeps only year, month and day, dropping the argument's time of day and its
        /// DateTimeKind.
        /// </summary>
        private Date(DateTime date) : this(date.Year, date.Month, date.Day)
        {
        }

        /// <summary>
        /// A fractional value is applied and then cut off, so AddDays(1.5) from midnight lands on
        /// the next day and AddDays(-0.5) on the previous day.
        /// </summary>
        public Date AddDays(double value)
        {
            return new Date(_date.AddDays(value));
        }

        /// <summary>
        /// DateTime clamps the day, so 31 January plus one month gives the last day of February.
        /// </summary>
        public Date AddMonths(int months)
        {
            return new Date(_date.AddMonths(months));
        }

        public Date AddYears(int value)
        {
            return new Date(_date.AddYears(value));
        }

        public string ToLongDateString()
        {
            return _date.ToLongDateString();
        }

        public string ToShortDateString()
        {
            return _date.ToShortDateString();
        }

        public static int DaysInMonth(int year, int month)
        {
            return DateTime.DaysInMonth(year, month);
        }

        public static bool IsLeapYear(int year)
        {
            return DateTime.IsLeapYear(year);
        }

        /// <summary>
        /// Other lengths throw FormatException here; a ten-character string in a different layout
        /// fails inside ParseExact with the same exception type.
        /// </summary>
        public static Date ParseIso8601(string dt)
        {
            if (dt == null)
                throw new ArgumentNullException("dt");

            if (dt.Length == 10)
                return new Date(DateTime.ParseExact(dt, "yyyy-MM-dd", CultureInfo.InvariantCulture));

            throw new FormatException("Input not valid ISO 8601 date: " + dt);
        }

        /// <summary>
        /// The parse overloads pass straight to DateTime, so its exceptions surface unchanged; any
        /// time of day in the text is discarded.
        /// </summary>
        public static Date ParseExact(string s, string format, IFormatProvider provider)
        {
            return new Date(DateTime.ParseExact(s, format, provider));
        }

        public static Date ParseExact(string s, string format, IFormatProvider provider, DateTimeStyles style)
        {
            return new Date(DateTime.ParseExact(s, format, provider, style));
        }

        public static Date ParseExact(string s, string[] formats, IFormatProvider provider, DateTimeStyles style)
        {
            return new Date(DateTime.ParseExact(s, formats, provider, style));
        }

        public static Date Parse(string s)
        {
            return new Date(DateTime.Parse(s));
        }

        public static Date Parse(string s, IFormatProvider provider)
        {
            return new Date(DateTime.Parse(s, provider));
        }

        public static Date Parse(string s, IFormatProvider provider, DateTimeStyles styles)
        {
            return new Date(DateTime.Parse(s, provider, styles));
        }

        /// <summary>
        /// The components are non-negative, so the sum is zero only when all four are; a time
        /// throws ArgumentException, whereas FromDateTime silently truncates.
        /// </summary>
        public static Date FromDateTimeExact(DateTime date)
        {
            if ((date.Hour + date.Minute + date.Second + date.Millisecond) != 0)
                throw new ArgumentException("Time not allowed: " + date.ToString());

            return new Date(date);
        }

        public static explicit operator Date(DateTime date)
        {
            return Date.FromDateTime(date);
        }

        public static Date FromDateTime(DateTime date)
        {
            return new Date(date);
        }

        /// <summary>
        /// ToUniversalTime treats Local and Unspecified values as local, so 00:30 local in a zone
        /// one hour ahead of UTC becomes 23:30 UTC and yields the previous day; Utc values are not
        /// shifted.
        /// </summary>
        public static Date FromDateTimeUtc(DateTime date)
        {
            return new Date(date.ToUniversalTime());
        }

        /// <summary>
        /// The sum is truncated, so adding 23 hours to a Date leaves it on the same day.
        /// </summary>
        public static Date operator +(Date d, TimeSpan t)
        {
            return new Date(d._date + t);
        }

        public static bool operator ==(Date d1, Date d2)
        {
            return d1._date == d2._date;
        }

        public static bool operator !=(Date d1, Date d2)
        {
            return d1._date != d2._date;
        }

        public static bool operator >(Date d1, Date d2)
        {
            return d1._date > d2._date;
        }

        public static bool operator >=(Date d1, Date d2)
        {
            return d1._date >= d2._date;
        }

        public static bool operator <(Date d1, Date d2)
        {
            return d1._date < d2._date;
        }

        public static bool operator <=(Date d1, Date d2)
        {
            return d1._date <= d2._date;
        }

        /// <summary>
        /// Both operands sit at midnight, so the result is whole days, e.g. 1 March minus 28
        /// February in a non-leap year is one day.
        /// </summary>
        public static TimeSpan operator -(Date d1, Date d2)
        {
            return d1._date - d2._date;
        }

        /// <summary>
        /// Subtracting even one hour gives 23:00 of the day before, so the result is the previous
        /// day.
        /// </summary>
        public static Date operator -(Date d, TimeSpan t)
        {
            return new Date(d._date - t);
        }

        public int Day
        {
            get { return _date.Day; }
        }

        public DayOfWeek DayOfWeek
        {
            get { return _date.DayOfWeek; }
        }

        public int DayOfYear
        {
            get { return _date.DayOfYear; }
        }

        public int Month
        {
            get { return _date.Month; }
        }

        public static Date Today
        {
            get { return new Date(DateTime.Today); }
        }

        /// <summary>
        /// Truncates the current UTC instant, so it can differ by a day from Today, which uses
        /// local time.
        /// </summary>
        public static Date UtcToday
        {
            get { return new Date(DateTime.UtcNow); }
        }

        public int Year
        {
            get { return _date.Year; }
        }

        /// <summary>
        /// Follows the current culture's short date pattern, so the text differs between cultures.
        /// </summary>
        public override string ToString()
        {
            return ToShortDateString();
        }

        public string ToStringIso8601()
        {
            // The invariant culture's Gregorian calendar applies to this format, so the output does
            // not depend on the current culture.
            return _date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        public DateTime ToDateTime()
        {
            return _date;
        }

        /// <summary>
        /// Other arguments go to DateTime.CompareTo(object): a DateTime is compared with this
        /// date's midnight, null counts as smaller, and other types throw ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Date)
                return CompareTo((Date)obj);

            return _date.CompareTo(obj);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            return obj is Date && Equals((Date)obj);
        }

        public override int GetHashCode()
        {
            return _date.GetHashCode();
        }

        public TypeCode GetTypeCode()
        {
            return _date.GetTypeCode();
        }

        bool IConvertible.ToBoolean(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        byte IConvertible.ToByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        char IConvertible.ToChar(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        DateTime IConvertible.ToDateTime(IFormatProvider provider)
        {
            return _date;
        }

        decimal IConvertible.ToDecimal(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        double IConvertible.ToDouble(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        short IConvertible.ToInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        int IConvertible.ToInt32(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        long IConvertible.ToInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        sbyte IConvertible.ToSByte(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        float IConvertible.ToSingle(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        /// <summary>
        /// Only DateTime is accepted; every other target type, string included, throws
        /// InvalidCastException.
        /// </summary>
        object IConvertible.ToType(Type conversionType, IFormatProvider provider)
        {
            if (conversionType == typeof(DateTime))
                return _date;

            throw new InvalidCastException();
        }

        ushort IConvertible.ToUInt16(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        uint IConvertible.ToUInt32(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        ulong IConvertible.ToUInt64(IFormatProvider provider)
        {
            throw new InvalidCastException();
        }

        public int CompareTo(Date other)
        {
            return _date.CompareTo(other._date);
        }

        public bool Equals(Date other)
        {
            return other._date == this._date;
        }
    }
}
