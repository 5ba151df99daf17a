/*
 * Converts a bound ScheduleEntry to its Active value for WPF bindings. Any value that is not a
 * ScheduleEntry, including null, gives null, and converting back always throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public class ActiveServerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ScheduleEntry currentEntry = value as ScheduleEntry;

            return currentEntry?.Active;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
