using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces
{
    /// <summary>
    /// Interface for the specific message handling HelseopplysningerTilLegeHandler, which includes all methods for reading these messages
    /// and also other methods that are useful when working with these messages.
    /// </summary>
    public interface IHelseopplysningerTilLegeHandler : IPomeldingHandlerBase
    {
        /// <summary>
        /// Returns void, so a caller cannot tell from this call whether a consultation section was
        /// found; the effect is held by the implementing handler.
        /// </summary>
        void TargetKonsultasjon();
    }
}
