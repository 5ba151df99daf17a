/*
 * Serializable record of one processing stage of a message, with its status and log entries. It
 * also offers read-only views: the log rendered as HTML, a resource-text stage description and the
 * stage as an int.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageProcess", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageProcess : ULStamp
    {
        [DataMember]
        public enumProcessStage ProcessStage { get; set; }

        [DataMember]
        public enumProcessStageStatus ProcessStatus { get; set; }

        [DataMember]
        public List<ULMessageLog> LogEntries { get; set; }

        /// <summary>
        /// Builds an HTML page from log texts: line breaks become br tags and each entry ends with
        /// one. Example: "a\r\nb" gives "a&lt;br&gt;\r\nb&lt;br&gt;". Text is HTML-encoded.
        /// </summary>
        public string LogEntriesHtml
        {
            get
            {
                string s = @"<html><body style=""font-size:11px; font-family:tahoma;"">";
                // When LogEntries is null, the result is just the empty html and body tags.
                if (LogEntries != null)
                {
                    string tmp;
                    foreach (var entry in LogEntries)
                    {
                        // An entry with null text still gets its br, so it shows as an empty line.
                        if(entry.LogText != null)
                        {
                            // Carriage returns are dropped before encoding, so \r\n and \n each
                            // become one br, while a lone \r is simply removed.
                            tmp = System.Net.WebUtility.HtmlEncode(entry.LogText.Replace("\r", ""));
                            s += tmp.Replace("\n", "<br>\r\n");
                        }
                        s += "<br>";
                    }
                }
                s += "</body></html>";
                return s;
            }
        }

        /// <summary>
        /// Write-only from outside because of the private getter. It is not a DataMember, so after
        /// deserialization it must be set again if ProcessStageDescription should use the partner
        /// wording for SendMessage.
        /// </summary>
        public bool IsFromPartner { private get; set; }

        public string ProcessStageDescription
        {
            get
            {
                return ULProcessStageDescription.GetProcessStageDescription(this.ProcessStage, this.IsFromPartner);
            }
        }

        public int ProcessStageInt
        {
            get { return (int)this.ProcessStage; }
        }
    }
}
