namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces
{
    /// <summary>
    /// A message that is carried inside another one (a MsgHead payload or an EPJ container) and
    /// cannot be validated as a whole message on its own.
    /// </summary>
    public interface IPartialMessage : IMessage
    {
    }
}
