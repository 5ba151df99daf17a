using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Pomelding_v16.Interfaces
{
    /// <summary>
    /// Interface for the specific message handling IOrienteringOmTjenestetilbudHandler, which includes all methods for reading these messages
    /// and also other methods that are useful when working with these messages.
    /// </summary>
    public interface IOrienteringOmTjenestetilbudHandler : IPomeldingHandlerBase
    {
        /// <summary>
        /// Returns void and takes no arguments, so the selection of this message type stays inside
        /// the handler; the call itself gives callers no sign of success or absence.
        /// </summary>
        void TargetOrienteringOmTjenesteTilbud();
    }
}
