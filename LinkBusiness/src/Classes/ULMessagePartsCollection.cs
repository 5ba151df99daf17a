/*
 * Message store that also records its message stage. MessageStageInt returns that stage cast to
 * int; it is read-only and not a DataMember, so it is never serialized.
 */
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessagePartsCollection", Namespace = LinkConstants.LinkProtocolNamespace)]
    public class ULMessagePartsCollection : ULMessageStore
    {
        private enumMessageStage _messageStage;

        [DataMember]
        public enumMessageStage MessageStage 
        {
            get { return _messageStage; }
            set { _messageStage = value; }
        }
        public int MessageStageInt
        {
            get { return (int) _messageStage; }
        }
    }
}
