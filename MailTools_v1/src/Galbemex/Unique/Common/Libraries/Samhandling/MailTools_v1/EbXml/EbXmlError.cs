/*
 * Carries one entry of an ebXML error list: a code, a level, a description and the location of the
 * element at fault.
 */
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Xml.Linq;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    public class EbXmlError
    {
        public string Code;
        public string CodeContext;
        public enumEbXmlErrorLevel Level = enumEbXmlErrorLevel.Error;
        public string Description;
        /// <summary>
        /// XPointer taken from element that was the source of the error message.
        /// Example: /msgHeaderNamespace:MessageHeader/msgHeaderNamespace:MessageData/msgHeaderNamespace:RefToMessageId
        /// </summary>
        public string Location;

        /// <summary>
        /// The code is the enum member's name, and the location is the XPointer of the given
        /// element.
        /// </summary>
        public EbXmlError(enumEbXmlErrorCode code, string description, XElement location)
        {
            this.Code = code.ToString();
            this.Description = description;
            this.Location = XMLHelper.GetXPointer(location);
        }

        /// <summary>
        /// Sets only the code; Level stays Error, and description, location and context stay null.
        /// </summary>
        public EbXmlError(string code)
        {
            this.Code = code;
        }
    }
}
