/*
 * Data contract for the payload sent to the receiving service's TransferMessage operation, with
 * each property serialized under a member name equal to its property name. SaveMessage fills in
 * the original message bytes as Base64, the message type name and the conversation id. For
 * IKithMessage input it also adds the parent reference and the sender and receiver names read from
 * the message.
 */
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1
{
    [DataContract(Namespace = "http://Opus.MessageModel", Name = "Message")]
    public class Message
    {
        [DataMember(Name = "RefToParentId")]
        public string RefToParentId { get; set; }

        [DataMember(Name = "RefToConversationId")]
        public string RefToConversationId { get; set; }

        [DataMember(Name = "XmlMessage")]
        public string XmlMessage { get; set; }

        [DataMember(Name = "MessageBase64")]
        public string MessageBase64 { get; set; }

        [DataMember(Name = "MessageType")]
        public string MessageType { get; set; }

        [DataMember(Name = "ReceiverName")]
        public string ReceiverName { get; set; }

        [DataMember(Name = "SenderName")]
        public string SenderName { get; set; }

        [DataMember(Name = "ReceiverTopOrganization")]
        public string ReceiverTopOrganization { get; set; }

        [DataMember(Name = "SenderTopOrganization")]
        public string SenderTopOrganization { get; set; }
    }
}
