/*
 * Converts between times of day counted in hundredths of a second and hours and minutes, as
 * "HH:mm" text, as separate numbers, or back to a count. Each method goes through TimeSpan,
 * multiplying or dividing by 10 to move between hundredths and milliseconds, and seconds are
 * dropped in every direction.
 */
using System;


namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.MessageDataAdapter
{
    public class TimeConversionFromClarion
    {
        /// <summary>
        /// Formats the count as "HH:mm", zero-padding single digits. 5,220,000 becomes 52,200,000
        /// ms, which is "14:30", and 2,910,000 gives "08:05". Only the TimeSpan's hour component is
        /// used, so whole days are dropped.
        /// </summary>
        public static string TimeConverstionFromInt(int clarionTime)
        {
            TimeSpan t = TimeSpan.FromMilliseconds(clarionTime * 10);
            string clarionHour;
            string clarionMinute;

            int hourTemp = t.Hours;
            if (hourTemp.ToString().Length != 2)
            {
                clarionHour = "0" + t.Hours;
            }
            else
            {
                clarionHour = t.Hours.ToString();
            }
            int minuteTemp = t.Minutes;
            if (minuteTemp.ToString().Length != 2)
            {
                clarionMinute = "0" + t.Minutes;
            }
            else
            {
                clarionMinute = t.Minutes.ToString();
            }
            return clarionHour + ":" + clarionMinute;
        }

        /// <summary>
        /// Splits the count into the TimeSpan's hour and minute components, so 2,910,000 gives hour
        /// 8 and minute 5; ClarionTime is left at 0.
        /// </summary>
        public static HourAndMinute HourMinuteConverstionFromInt(int clarionTime)
        {
            HourAndMinute hourMinute = new HourAndMinute();
            TimeSpan t = TimeSpan.FromMilliseconds(clarionTime * 10);
            int hourTemp = t.Hours;
            if (hourTemp.ToString().Length != 2)
            {
                hourMinute.ClarionHour = int.Parse("0" + t.Hours);
            }
            else
            {
                hourMinute.ClarionHour = t.Hours;
            }
            if (t.Minutes.ToString().Length != 2)
            {
                hourMinute.ClarionMinute = int.Parse("0" + t.Minutes);
            }
            else
            {
                hourMinute.ClarionMinute = t.Minutes;
            }
            return hourMinute;
        }

        /// <summary>
        /// Builds hundredths from an hour and a minute. For 14 and 30, the parts are 50,400,000 and
        /// 1,800,000 ms, divided by 10 into 5,040,000 and 180,000, which sum to 5,220,000. A zero
        /// part stays 0 without conversion.
        /// </summary>
        public static int HourMenuteConverstionFromInt(int clarionHour, int clarionMinute)
        {
            HourAndMinute hourMinute = new HourAndMinute();
            hourMinute.ClarionHour = 0;
            hourMinute.ClarionMinute = 0;
            if (clarionHour != 0)
            {
                TimeSpan t = TimeSpan.FromHours(clarionHour);
                hourMinute.ClarionHour = int.Parse(t.TotalMilliseconds.ToString()) /10;
            }
            if (clarionMinute != 0)
            {
                TimeSpan t = TimeSpan.FromMinutes(clarionMinute);
                hourMinute.ClarionMinute = int.Parse(t.TotalMilliseconds.ToString()) / 10;
            }
            hourMinute.ClarionTime = hourMinute.ClarionHour + hourMinute.ClarionMinute;
            return hourMinute.ClarionTime;
        }

        /// <summary>
        /// Parses "HH:mm" by position, taking two digits at index 0 and two at index 3, so "08:05"
        /// gives 2,910,000. Shorter text throws ArgumentOutOfRangeException, and non-digits throw
        /// FormatException.
        /// </summary>
        public static int ClarionTimeConverstionFromString(string clarionHourMinute)
        {
            HourAndMinute hourMinute = new HourAndMinute();
            hourMinute.ClarionHour = int.Parse(clarionHourMinute.Substring(0, 2));
            hourMinute.ClarionMinute = int.Parse(clarionHourMinute.Substring(3, 2));
            if (hourMinute.ClarionHour != 0)
            {
                TimeSpan t = TimeSpan.FromHours(hourMinute.ClarionHour);
                hourMinute.ClarionHour = int.Parse(t.TotalMilliseconds.ToString()) / 10;
            }
            if (hourMinute.ClarionMinute != 0)
            {
                TimeSpan t = TimeSpan.FromMinutes(hourMinute.ClarionMinute);
                hourMinute.ClarionMinute = int.Parse(t.TotalMilliseconds.ToString()) / 10;
            }
            hourMinute.ClarionTime = hourMinute.ClarionHour + hourMinute.ClarionMinute;
            return hourMinute.ClarionTime;
        }
    }
}
