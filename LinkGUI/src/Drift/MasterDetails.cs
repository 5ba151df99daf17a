/*
 * Turns an HTML template stream into a page: it adds the embedded shared style, then replaces each
 * placeholder key in the template with the matching value from the given dictionary.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.IO;
using System.Reflection;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness;

namespace Galbemex.Samhandling.Link.LinkGUI.Drift
{
    public class MasterDetails
    {
        const string _style = "Galbemex.Samhandling.Link.LinkGUI.Drift.MasterDetailTemplates.Style.htm";

        public static string GenerateDetails(Stream detailStream, Dictionary<String, Object> _detailsDictionary)
        {
            Stream htmlStream = ResourceHelper.ReadEmbeddedResource(_style, Assembly.GetAssembly(typeof(MasterDetails)));
            //Add style 
            String styleHTML = Encoding.UTF8.GetString(StreamHelper.ReadAll(htmlStream));
            // Adds to the caller's dictionary, so a second call with the same dictionary throws on
            // the duplicate %STYLE% key unless the caller clears it first.
            _detailsDictionary.Add("%STYLE%", styleHTML);

            string template = Encoding.UTF8.GetString(StreamHelper.ReadAll(detailStream));
            Object obj = null;
            foreach (var item in _detailsDictionary)
            {
                _detailsDictionary.TryGetValue(item.Key, out obj);
                if (obj != null)
                {
                    // Replaces every occurrence as plain text. For example, key %Server% with
                    // value "db01" turns "Host: %Server%" into "Host: db01", and a null value
                    // removes the placeholder.
                    template = template.Replace(item.Key, obj.ToString());
                }
                else
                {
                    template = template.Replace(item.Key, "");
                }
            }
            return template;
        }

    }
}
