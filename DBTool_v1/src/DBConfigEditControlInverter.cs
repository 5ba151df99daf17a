/*
 * A value converter that negates a boolean for bindings, shared through one static Instance.
 */
namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    #region Using

    using System;
    using System.Globalization;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// Inverts a nullable boolean for use in bindings.
    /// </summary>
    internal sealed class DBConfigEditControlInverter : IValueConverter
    {
        public static readonly DBConfigEditControlInverter Instance = new DBConfigEditControlInverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true yields false; false, null and any non-bool value all yield true.
            // ConvertBack applies the same rule.
            return !(value is bool && (bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool && (bool)value);
        }
    }
}
