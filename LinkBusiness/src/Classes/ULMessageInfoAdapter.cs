/*
 * Adapter satellite with MessageInfoType fixed to Adapter. It records which adapter and input
 * endpoint handled a message, plus metadata on sender, receiver, message type, conversation and
 * identifiers.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageInfoAdapter", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageInfoAdapter : ULMessageInfoSatellite
    {
        /// <summary>
        /// Leaves MessageInfoSatelliteType at its enum default; the other constructor sets it
        /// through the base class.
        /// </summary>
        public ULMessageInfoAdapter()
        {

        }

        public ULMessageInfoAdapter(enumMessageInfoSatelliteType satelliteType)
            : base(satelliteType)
        {
        }

        public override enumMessageInfoType MessageInfoType { get { return enumMessageInfoType.Adapter; } }

        [DataMember]
        public ULAdapterSatellite Adapter { get; set; }

        /// <summary>
        /// Virtual, like Idents below, so a subclass can override it.
        /// </summary>
        [DataMember]
        public virtual ULMessageInfoAdapterMetadata MessageInfoAdapterMetadata { get; set; }

        [DataMember]
        public enumInputEndpointType InputEndpointType { get; set; }
        [DataMember]
        public int InputEndpointId { get; set; }
        [DataMember]
        public string InputEndpointName { get; set; }
    }

    [DataContract(Name = "ULMessageInfoAdapterMetadata", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULMessageInfoAdapterMetadata
    {
        private ObservableCollection<ULident> _idents;

        [DataMember]
        public string SenderName { get; set; }

        [DataMember]
        public string ReceiverName { get; set; }

        [DataMember]
        public string MessageType { get; set; }

        [DataMember]
        public string ConversationId { get; set; }

        [DataMember]
        public virtual ObservableCollection<ULident> Idents
        {
            // Creates an empty collection whenever the field is null, so the getter never returns
            // null, even after deserialization or after null was assigned.
            get
            {
                if (_idents == null) _idents = new ObservableCollection<ULident>();

                return _idents;
            }
            set { _idents = value; }
        }
    }
}
