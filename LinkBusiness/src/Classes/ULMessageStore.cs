/*
 * Store entry keyed by MessageMasterId, holding the message as a Stream plus its attachments. Only
 * MessageMasterId and the ULStamp members are DataMembers, so the streams are not serialized.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    [DataContract(Name = "ULMessageStore", Namespace = LinkConstants.LinkProtocolNamespace)]
    public class ULMessageStore : ULStamp
	{
		private int _messageMasterId;
        public Stream Message { get; set; }
        public ObservableCollection<ULMessageStoreAttachment> _attachments;

		[DataMember]
		public int MessageMasterId 
        {
            get { return _messageMasterId; }
            set { _messageMasterId = value; }
        }

		public ObservableCollection<ULMessageStoreAttachment> Attachments 
		{ 
			get
			{
				// Creates the collection on first read, so Attachments never returns null. The
				// public _attachments field can still be read as null directly.
				if (_attachments == null) _attachments = new ObservableCollection<ULMessageStoreAttachment>();
				return _attachments;
			}
			set {_attachments = value; } 
		} 

	}
}
