/*
 * Serialized record pairing a message box type and a message status with a count.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageFolder", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageFolder
    {
        [DataMember]
        public enumMessageBoxType MessageBoxType { get; set; }

        [DataMember]
        public enumMessageStatus MessageStatus { get; set; }
        
        [DataMember]
        public int Count { get; set; }
    }
}
