using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJCave.Interfaces
{
    /// <summary>
    /// The EPJCave handler: an EPJ message handler with the EPJCave content.
    /// </summary>
    public interface IEPJCaveHandler : IEPJMessageHandler, IEPJCaveMessage
    {
    }
}
