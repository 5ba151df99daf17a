using System.IO;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces
{
    /// <summary>
    /// Base contract for every message. MessageType and MessageVersion tell which kind and version
    /// an instance is.
    /// </summary>
    public interface IMessage
    {
        MessageType MessageType { get; }

        MessageVersion MessageVersion { get; }

        /// <summary>
        /// Validates the message against a schema. This also happens when serializing the message.
        /// </summary>
        void Validate();
 
        /// <summary>
        /// Will generate a text preview of the serialized message.
        /// </summary>
        string Preview();

        /// <summary>
        /// Will preview the serialized message accessible as a memory stream.
        /// </summary>
        MemoryStream PreviewStream();

        /// <summary>
        /// Serializes the message and validates against schema.
        /// </summary>
        MemoryStream SerializeMessage();
        
        /// <summary>
        /// Serializes the message with a chance to disable validation.
        /// </summary>
        MemoryStream SerializeMessage(bool validate);
    }
}
