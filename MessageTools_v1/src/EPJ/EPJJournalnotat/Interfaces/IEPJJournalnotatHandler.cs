using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJJournalnotat.Interfaces
{
    /// <summary>
    /// The EPJJournalnotat handler: an EPJ message handler with the EPJJournalnotat content.
    /// </summary>
    public interface IEPJJournalnotatHandler : IEPJMessageHandler, IEPJJournalnotatMessage
    {
    }
}
