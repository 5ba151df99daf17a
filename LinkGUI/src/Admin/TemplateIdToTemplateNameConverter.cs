/*
 * Turns a nullable template id into a display name by searching the template list set through
 * TemplateList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// A converter to convert a template id to the template name using the provided list
    /// </summary>
    class TemplateIdToTemplateNameConverter : IValueConverter
    {
        private ICollection<ULebxmlServiceTemplate> _templateList;

        /// <summary>
        /// A null id gives &lt;No template&gt;. Otherwise it returns the name of the first template
        /// whose ServiceTemplateId equals the id, or &lt;Unknown template&gt; if none matches. For
        /// id 5 and templates with ids 3 and 5, the second template's name comes back. The value
        /// must be null or a boxed int for the cast to succeed.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int? templateId = (int?)value;

            if (!templateId.HasValue)
                return "<No template>";

            foreach (ULebxmlServiceTemplate template in _templateList)
                if (template.ServiceTemplateId == templateId.GetValueOrDefault() && templateId.HasValue)
                    return template.TemplateName;

            return "<Unknown template>";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Write-only; CPAServiceDialog sets it on the instance found in its resources.
        /// </summary>
        public ICollection<ULebxmlServiceTemplate> TemplateList
        {
            set
            {
                _templateList = value;
            }
        }
    }
}
