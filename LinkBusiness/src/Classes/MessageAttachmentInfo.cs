/*
 * Data contract for an attachment's status, setting and key value pairs, with a case-insensitive
 * lookup over the pairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
    public class MessageAttachmentInfo
    {
        public MessageAttachmentInfo()
        {
            // Starts with an empty list so GetValue can iterate without a null check unless the
            // property is later set to null.
            KeyValuePairs = new List<KeyValuePair<string, string>>();
        }
        
        [DataMember]
        public enumMessageAttachmentStatus Status { get; set; }

        [DataMember]
        public AttachmentSetting Setting { get; set; }

        [DataMember]
        public List<KeyValuePair<string, string>> KeyValuePairs { get; set; }
        
        /// <summary>
        /// Scans the list in order and returns the first pair whose key matches ignoring case, so
        /// duplicate keys are allowed and the earliest wins; "Name" matches "NAME". Returns null
        /// when no key matches.
        /// </summary>
        public string GetValue(string key)
        {
            foreach (KeyValuePair<string, string> var in KeyValuePairs)
            {
                if (String.Compare(var.Key, key, true) == 0)
                {
                    return var.Value;
                }
            }
            return null;
        }
    }
}
