namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces
{
    /// <summary>
    /// A message handler that navigates and edits the common Kith parts (patient, organisation,
    /// HCP, idents) of the message it holds.
    /// </summary>
    public interface IMessageHandler : ICommonHandler, IMessage
    {
    }
}
