/*
 * Data contract for the reply returned by both service operations: an acceptance flag, an error
 * text, free-form info and an id for the newly stored message.
 */
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.OpusApplicationAdapter_v1
{
    [DataContract(Namespace = "http://Opus.MessageModel", Name = "MessageResponse")]
    public class MessageResponse
    {
        [DataMember(Name = "IsMessageAccepted")]
        public bool IsMessageAccepted { get; set; }

        [DataMember(Name = "ErrorMessage")]
        public string ErrorMessage { get; set; }

        [DataMember(Name = "Info")]
        public string Info { get; set; }

        [DataMember(Name = "NewMessageId")]
        public string NewMessageId { get; set; }
    }
}
