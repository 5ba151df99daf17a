/*
 * Attachment stream with its part number; only PartNumber is a DataMember, so the Stream field is
 * not serialized.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[DataContract(Name="ULMessageStoreAttachment", Namespace=LinkConstants.LinkProtocolNamespace) ]
    [Serializable]
	public class ULMessageStoreAttachment
	{
        public Stream Attachment;
        [DataMember]
		public int PartNumber { get; set; }
	}
}
