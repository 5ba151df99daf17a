/*
 * Converts between XML text and XmlDocument for WPF data binding: Convert parses a non-empty
 * string into a document, and ConvertBack turns a document back into its markup text.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Xml;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public class XmlStringToXmlDocumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value gives a null string for the empty check.
            string s = value == null ? null : value.ToString();
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                // External resources are not resolved when parsing.
                doc.XmlResolver = null;
                // Malformed text makes LoadXml throw an XmlException, which this method does not
                // catch.
                doc.LoadXml(s);
                return doc;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {

            XmlDocument doc = value as XmlDocument;
            if (doc == null)
            {
                // Anything that is not an XmlDocument, null included, becomes an empty string, so
                // ConvertBack never returns null.
                return string.Empty;
            }
            else
            {
                return doc.OuterXml;
            }
        }
    }
}
