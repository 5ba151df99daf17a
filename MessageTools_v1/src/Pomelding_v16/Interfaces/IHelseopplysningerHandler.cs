using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces
{
    /// <summary>
    /// Interface for the specific message handling Helseopplysninger, which includes all methods for reading these messages
    /// and also other methods that are useful when working with these messages.
    /// </summary>
    public interface IHelseopplysningerHandler : IPomeldingHandlerBase
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so any selection it makes is kept inside the
        /// implementing handler and not passed back to the caller.
        /// </summary>
        void TargetHelseopplysningerVedSoknad();
    }
}
