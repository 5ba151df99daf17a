using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
    /// <summary>
    /// A target that can have Address elements.
    /// </summary>
    interface IAddressTarget
    {
        /// <summary>
        /// Holds a single Address rather than a collection.
        /// </summary>
        Address Address { get; set; }
    }
}
