/*
 * Carries message bytes with a status, part ids and an access flag. The bytes live in one field
 * exposed both as a raw array and as a base64 string, and only the string form is a DataMember.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageContents", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageContents
    {
        [DataMember]
        public bool NeedAccessDetails { get; set; }

        [DataMember]
        public enumMessageStatus MessageStatus { get; set; }

        [DataMember]
        public List<int> MessagePartsIds { get; set; }

        private byte[] message_contents;

        public byte[] MessageContents
        {
            get { return message_contents; }
            set { this.message_contents = value; }
        }

        [DataMember]
        public string MessageContentsBase64
        {
            // Encodes on every read, e.g. bytes {1,2,3} give "AQID"; null stays null.
            get { return this.message_contents == null ? null : System.Convert.ToBase64String(this.message_contents); }
            // Decodes on write and replaces MessageContents; a string that is not valid base64
            // throws FormatException.
            set { this.message_contents = value == null ? null : System.Convert.FromBase64String(value); }
        }
    }

}
