/*
 * MIME envelope holding subject, sender, a recipient list, attachments and raw bytes, with
 * EnvelopeType fixed to MIME.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULEnvelopeMime", Namespace = LinkConstants.LinkProtocolNamespace)]
    [Serializable]
    public class ULEnvelopeMime : ULEnvelope
    {
        public override enumEnvelopeType EnvelopeType { get { return enumEnvelopeType.MIME; } }
        
        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string From { get; set; }

        [DataMember]
        public ObservableCollection<string> Recipients
        {
            // Creates an empty collection whenever the field is null, so callers can Add without a
            // null check. This also covers instances built by DataContractSerializer, which skips
            // constructors and field initializers, and a setter given null, which is replaced on
            // the next read.
            get {
                if (_recipients == null) _recipients = new ObservableCollection<string>();
                return _recipients; 
            }
            set { _recipients = value; }
        }
        private ObservableCollection<string> _recipients;

        [DataMember]
        public ObservableCollection<ULEnvelopeMimeAttachment> Attachments
        {
            get
            {
                // Same lazy creation as Recipients, so reading Attachments never returns null.
                if (_attachments == null) _attachments = new ObservableCollection<ULEnvelopeMimeAttachment>();
                return _attachments;
            }
            set { _attachments = value; }
        }
        private ObservableCollection<ULEnvelopeMimeAttachment> _attachments;

        [DataMember]
        public byte[] Raw { get; set; }

    }
}
