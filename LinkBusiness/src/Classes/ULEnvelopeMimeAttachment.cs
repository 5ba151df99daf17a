/*
 * One MIME attachment as serialized data: part number, content id and content type, with its bytes
 * in Raw, which a DataContractSerializer writes as base64 in XML.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[DataContract(Name="ULEnvelopeMimeAttachment",Namespace=LinkConstants.LinkProtocolNamespace )]
    [Serializable]
	public class ULEnvelopeMimeAttachment 
	{
		[DataMember]
		public int PartNumber { get; set; }

        [DataMember]
        public string ContentId { get; set; }

		[DataMember]
		public string ContentType { get; set; }

		[DataMember]
		public byte[] Raw { get; set; }
	}
}
