/*
 * Declares turning an XML MemoryStream into an IMessage, selected by a messageType string, and
 * serializing an IMessage back through an out MemoryStream.
 */
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using System.Xml.Serialization;
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1
{
    public interface IMessageTools
    {
        IMessage DeserializeMessage(string messageType, MemoryStream xmlMessage);

        void SerializeMessage(IMessage message, out MemoryStream xmlMessage);
    }
}
