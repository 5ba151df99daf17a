/*
 * A plain data-contract record holding a message type's keyword and description, with no change
 * notification.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Namespace = "http://www.galbemex.net/samhandling/link/"), Serializable]
    public class ULmessageType
    {
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Keyword { get; set; }
    }
}
