/*
 * Converter whose Convert searches a template collection for a template whose CpaTemplateId equals
 * the bound value and returns that id, or null when none matches. ConvertBack returns the value
 * unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public class TemplateIdConverter : IValueConverter
	{
		
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			ObservableCollection<ULebxmlCPATemplate> cpaTemplateList = new ObservableCollection<ULebxmlCPATemplate>();
			foreach(ULebxmlCPATemplate template in cpaTemplateList)
			{
				// Equals is called on the template's id, so a null value never matches.
				if (template.CpaTemplateId.Equals(value))
				{
					return template.CpaTemplateId;
				}
			}
			
			
			return null;
		}
		
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
            return value;
		}
	}
}
