/*
 * Serializable summary of one message, keyed by MessageMasterId: parties, type, status,
 * timestamps, part and attachment counts, payload and ebXML ids, and box type.
 */
using System;
using System.Runtime.Serialization;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageHeader", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    [Cloneable]
    public class ULMessageHeader : IUniqueId
    {
        [DataMember]
        public int MessageMasterId { get; set; }

        [DataMember]
        public enumMessageStatus MessageStatus { get; set; }
        
        [DataMember]
        public string From { get; set; }

        [DataMember]
        public string To { get; set; }

        [DataMember]
        public string MessageType { get; set; }
        
        [DataMember]
        public DateTime Received { get; set; }

        /// <summary>
        /// Nullable, unlike Received, so a header can exist with no sent time.
        /// </summary>
        [DataMember]
        public DateTime? Sent { get; set; }
        
        [DataMember]
        public int MessageCount { get; set; }
        
        [DataMember]
        public int AttachmentCount { get; set; }

        [DataMember]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Nullable, so a header may have no integration id.
        /// </summary>
        [DataMember]
        public int? IntegrationId { get; set; }

        [DataMember]
        public string PayloadMessageId { get; set; }

        [DataMember]
        public string EbxmlConversationId { get; set; }

        [DataMember]
        public enumMessageBoxType MessageBoxType { get; set; }

        /// <summary>
        /// Explicit interface implementation: UniqueId is reachable only through an IUniqueId
        /// reference and always equals MessageMasterId, so changing that id changes the unique id
        /// too.
        /// </summary>
        int IUniqueId.UniqueId
        {
            get { return this.MessageMasterId; }
        }
    }

}
