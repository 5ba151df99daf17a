/*
 * Converter that returns the value unchanged in both directions, so a binding that uses it acts as
 * if it had no converter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public class ConvertOverrideEnums : IValueConverter
	{
		
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			return value;
		}
		
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
            return value;
		}
	}
}
