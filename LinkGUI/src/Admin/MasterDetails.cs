/*
 * Renders an HTML details page by filling a template read from a stream with values from a
 * placeholder dictionary, after adding the embedded style sheet under the %STYLE% key. Both
 * streams are decoded as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.IO;
using System.ServiceProcess;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{

    public class MasterDetails
    {
        private const string _style = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.Style.htm";

        public static string GenerateDetails(Stream detailStream, Dictionary<string, object> _detailsDictionary)
        {
            //inject stylechunk
            Stream styleStream = ResourceHelper.ReadEmbeddedResource(_style, System.Reflection.Assembly.GetAssembly(typeof(MasterDetails)));
            string StyleChunk = System.Text.Encoding.UTF8.GetString(StreamHelper.ReadAll(styleStream));
            // Dictionary.Add throws if the caller's dictionary already holds %STYLE%, and the
            // entry stays in that dictionary after the call.
            _detailsDictionary.Add("%STYLE%", StyleChunk);

            //get template string
            string DetailsString = System.Text.Encoding.UTF8.GetString(StreamHelper.ReadAll(detailStream));

            object o;
            // Each key is replaced as literal text, in enumeration order, by its value's ToString,
            // and a null value becomes an empty string. Example: a key %NAME% with value 5 turns
            // every %NAME% into 5.
            foreach (KeyValuePair<string, object> kvp in _detailsDictionary)
            {
                _detailsDictionary.TryGetValue(kvp.Key, out o);
                if (o != null)
                {
                    DetailsString = DetailsString.Replace(kvp.Key, o.ToString());
                }
                else
                {
                    DetailsString = DetailsString.Replace(kvp.Key, "");
                }
            }

            return DetailsString;
        }

    }
}
