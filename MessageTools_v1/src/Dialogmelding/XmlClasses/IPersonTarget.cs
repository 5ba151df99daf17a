using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Felleskomponent1.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Dialogmelding.XmlClasses
{
    /// <summary>
    /// A target that can have a Person element.
    /// </summary>
    interface IPersonTarget
    {
        /// <summary>
        /// Holds a single Person rather than a collection.
        /// </summary>
        Person Person { get; set; }
    }
}
