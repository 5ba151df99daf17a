/*
 * Represents one reporting bucket (a day, a Monday-based week, a month or a year) identified only
 * by its normalized start date. The constructor truncates any date to the start of its bucket, so
 * two dates in the same bucket produce equal Periods. Equality, hashing and ordering look only at
 * that start. Next steps forward one bucket; EndOfPeriod is the start of the next bucket, and
 * ListFromRange walks the buckets from the one containing from through the one containing to.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Samhandling.Link.LinkGUI.Reporting
{
    public class Period : IComparable<Period>
    {
        private readonly DateTime _startOfPeriod;
        /// <summary>
        /// The type is used only for stepping and formatting, not for equality. A Days period for
        /// the first of January and a Years period for the same year therefore compare equal.
        /// </summary>
        private enumReportingPeriods _reportingPeriod;

        public Period(DateTime date, enumReportingPeriods reportingPeriod)
        {
            _reportingPeriod = reportingPeriod;
            switch (reportingPeriod)
            {
                case enumReportingPeriods.Days:
                    // The time of day is dropped: a date at 14:30 becomes midnight of the same
                    // day.
                    _startOfPeriod = new DateTime(date.Year, date.Month, date.Day);
                    break;
                case enumReportingPeriods.Months:
                    _startOfPeriod = new DateTime(date.Year, date.Month, 1);
                    break;
                case enumReportingPeriods.Years:
                    _startOfPeriod = new DateTime(date.Year, 1, 1);
                    break;
                case enumReportingPeriods.Week:
                    _startOfPeriod = GetMondayOfAWeek(date);
                    break;
                // WholePeriod, like any other unlisted value, cannot be turned into a Period and
                // throws here.
                default:
                    throw new ArgumentOutOfRangeException("reportingPeriod");
            }
        }

        public DateTime StartOfPeriod
        {
            get { return _startOfPeriod; }
        }

        /// <summary>
        /// The start of the next period, where this one ends.
        /// </summary>
        public DateTime EndOfPeriod
        {
            get { return Next()._startOfPeriod; }
        }

        private DateTime GetMondayOfAWeek(DateTime dt)
        {
            // DayOfWeek numbers Sunday as 0; mapping it to 7 makes weeks run Monday to Sunday. For
            // example, a Wednesday (3) goes back 2 days and a Sunday (7) goes back 6, and .Date
            // then drops the time.
            int dow = (int)dt.DayOfWeek;
            if (dow == 0)
                dow = 7;

            return dt.AddDays(1 - dow).Date;
        }

        public override bool Equals(object obj)
        {
            Period period = obj as Period;
            if (period == null)
                return false;
            else
                return _startOfPeriod.Equals(period._startOfPeriod);
        }

        public int CompareTo(Period other)
        {
            // A null other throws, because its field is read directly.
            return _startOfPeriod.CompareTo(other._startOfPeriod);
        }

        public override int GetHashCode()
        {
            return _startOfPeriod.GetHashCode();
        }

        /// <summary>
        /// The result goes through the constructor, so it is normalized again; a month start plus
        /// one month is still the 1st of the next month.
        /// </summary>
        private Period Next()
        {
            switch (_reportingPeriod)
            {
                case enumReportingPeriods.Days:
                    return new Period(_startOfPeriod.AddDays(1), _reportingPeriod);
                case enumReportingPeriods.Months:
                    return new Period(_startOfPeriod.AddMonths(1), _reportingPeriod);
                case enumReportingPeriods.Years:
                    return new Period(_startOfPeriod.AddYears(1), _reportingPeriod);
                case enumReportingPeriods.Week:
                    return new Period(_startOfPeriod.AddDays(7), _reportingPeriod);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Both endpoint buckets are included. Monthly periods from the 20th of one month to the
        /// 5th of the month two months later give three entries, and a from later than to gives an
        /// empty list.
        /// </summary>
        public static List<Period> ListFromRange(DateTime from, DateTime to, enumReportingPeriods periodType)
        {
            List<Period> retList = new List<Period>();
            Period fromP = new Period(from, periodType);
            Period toP = new Period(to, periodType);

            // The loop compares start dates only, so it stops after the bucket that contains to.
            for (Period period = fromP; period.CompareTo(toP) <= 0; period = period.Next())
            {
                retList.Add(period);
            }
            return retList;
        }

        public override string ToString()
        {
            switch (_reportingPeriod)
            {
                case enumReportingPeriods.Days:
                    return _startOfPeriod.ToString("dd.MM.yyyy");
                case enumReportingPeriods.Months:
                    // MMM gives the abbreviated month name of the current culture, so the text
                    // depends on the machine's locale.
                    return _startOfPeriod.ToString("yyyy-MMM");
                case enumReportingPeriods.Years:
                    return _startOfPeriod.ToString("yyyy");
                case enumReportingPeriods.Week:
                    // A week is shown by its Monday in the same form as a single day.
                    return _startOfPeriod.ToString("dd.MM.yyyy");
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public enum enumReportingPeriods
        {
            Days = 0,
            Months = 1,
            Years = 2,
            Week = 3,
            WholePeriod = 4
        }
    }
}
