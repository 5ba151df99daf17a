using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    public class MandatoryTagMissingException : FatalAndNegativeAppRecException
    {
        /// <summary>
        /// Always reports receipt code T99.
        /// </summary>
        public MandatoryTagMissingException(string tagName)
            : base("A mandatory tag was missing in the xml: " + tagName, "T99")
        {
        }

        /// <summary>
        /// The missing tag given as its path of element names, from the root down.
        /// </summary>
        public MandatoryTagMissingException(string[] tagPath)
            : this(string.Join("/", tagPath))
        {
        }
    }
}
