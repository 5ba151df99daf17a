/*
 * Converts between Clarion times, counted here as hundredths of a second since midnight, and hours
 * and minutes. One method formats such a count as an "HH:mm" string and another splits it into
 * hour and minute fields. Two more build the count from an hour and a minute, given either as
 * integers or as an "HH:MM" string.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.MessageDataAdapter
{

public class TimeConversionFromClarion
{

public TimeConversionFromClarion()
{
}

public static String TimeConverstionFromInt( int clarionTime )
{

// A count of 5220000 becomes 52200000 ms, which reads as 14:30. Whole days are dropped because
// only the Hours and Minutes components are read.
TimeSpan timeByClarionTime = TimeSpan.FromMilliseconds( clarionTime*10 );

String hour;
String minute;
// Prefixing "0" pads a single-digit part, so 9 hours becomes "09".
if( timeByClarionTime.Hours.ToString().Length != 2 )
{
hour = "0"+timeByClarionTime.Hours;
}
else
{
hour = timeByClarionTime.Hours.ToString();
}
if( timeByClarionTime.Minutes.ToString().Length != 2 )
{
minute = "0"+timeByClarionTime.Minutes;
}
else
{
minute = timeByClarionTime.Minutes.ToString();
}
return hour+":"+minute;
}
/// <summary>
/// Only the hour and minute fields are filled, and ClarionTime is left at 0.
/// </summary>
public static HourAndMinute HourMinuteConverstionFromInt( int clarionTime )
{
HourAndMinute hourMinute = new HourAndMinute();
TimeSpan timeByClarionTime = TimeSpan.FromMilliseconds( clarionTime*10 );

if( timeByClarionTime.Hours.ToString().Length != 2 )
{
hourMinute.ClarionHour = int.Parse( "0"+timeByClarionTime.Hours );
}
else
{
hourMinute.ClarionHour = timeByClarionTime.Hours;
}
if( timeByClarionTime.Minutes.ToString().Length != 2 )
{
hourMinute.ClarionMinute = int.Parse( "0"+timeByClarionTime.Minutes );
}
else
{
hourMinute.ClarionMinute = timeByClarionTime.Minutes;
}
return hourMinute;
}

/// <summary>
/// Each hour adds 360000 and each minute adds 6000, so 14 and 30 give 5040000 + 180000 = 5220000.
/// Seconds are not counted.
/// </summary>
public static Int32 HourMenuteConverstionFromInt( int clarionHour,int clarionMinute )
{
HourAndMinute hourMinute = new HourAndMinute();
hourMinute.ClarionHour = 0;
hourMinute.ClarionMinute = 0;
if( clarionHour != 0 )
{
TimeSpan hour = TimeSpan.FromHours( clarionHour );
hourMinute.ClarionHour = int.Parse( hour.TotalMilliseconds.ToString() )/10;
}
if( clarionMinute != 0 )
{
TimeSpan minute = TimeSpan.FromMinutes( clarionMinute );
hourMinute.ClarionMinute = int.Parse( minute.TotalMilliseconds.ToString() )/10;
}
hourMinute.ClarionTime = hourMinute.ClarionHour+hourMinute.ClarionMinute;
return hourMinute.ClarionTime;
}

/// <summary>
/// Expects digits at positions 0-1 and 3-4, as in "08:15", which gives 2970000. Shorter or
/// non-numeric text throws.
/// </summary>
public static Int32 ClarionTimeConverstionFromString( String clarionHourMinute )
{
HourAndMinute hourMinute = new HourAndMinute();
hourMinute.ClarionHour = int.Parse( clarionHourMinute.Substring( 0,2 ) );
hourMinute.ClarionMinute = int.Parse( clarionHourMinute.Substring( 3,2 ) );

if( hourMinute.ClarionHour != 0 )
{
TimeSpan hour = TimeSpan.FromHours( hourMinute.ClarionHour );
hourMinute.ClarionHour = int.Parse( hour.TotalMilliseconds.ToString() )/10;
}
if( hourMinute.ClarionMinute != 0 )
{
TimeSpan minute = TimeSpan.FromMinutes( hourMinute.ClarionMinute );
hourMinute.ClarionMinute = int.Parse( minute.TotalMilliseconds.ToString() )/10;
}
hourMinute.ClarionTime = hourMinute.ClarionHour+hourMinute.ClarionMinute;
return hourMinute.ClarionTime;
}
}
}
