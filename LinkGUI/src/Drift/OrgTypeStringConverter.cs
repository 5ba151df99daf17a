/*
 * Turns an organization type string into its localized display label for one-way bindings.
 */
#region Using Directives

using System;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkGUI.Drift.Properties;

#endregion

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public class OrgTypeStringConverter : IValueConverter
    {
        public object Convert (object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Matching is exact and case sensitive. Null, non-string values and any other text,
            // such as "partner", all give an empty string.
            if (value is string)
                switch (value as string)
                    {
                        case "Partner":return Resources.CertificateMonitor_OrgTypePartner;
                        case "Org": return Resources.CertificateMonitor_OrgTypeOrg;
                    }
            return String.Empty;
        }

        public Object ConvertBack (Object value, Type targetType,
                                            Object parameter, System.Globalization.CultureInfo culture)
        {
            // Only source-to-target conversion is supported; a two-way binding would throw here.
            throw (new NotImplementedException());
        }
    }
}
