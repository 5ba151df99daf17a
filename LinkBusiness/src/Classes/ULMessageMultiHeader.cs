/*
 * Message header that adds a per-message MessageId next to the inherited MessageMasterId.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageMultiHeader", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageMultiHeader : ULMessageHeader
    {
        [DataMember] 
        public int MessageId { get; set; }
    }

}
