using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.EPJ.EPJLegemiddel.Interfaces
{
    /// <summary>
    /// The EPJLegemiddel handler: an EPJ message handler with the EPJLegemiddel content.
    /// </summary>
    public interface IEPJLegemiddelHandler : IEPJMessageHandler, IEPJLegemiddelMessage
    {
    }
}
