/*
 * Defines the XML shapes of the Noark exchange's put-message and can-receive calls, and a client
 * that sends a put. NoarkExchange.PutMessage wraps a PutMessageRequestType in the
 * PutMessageRequest message contract and sends it through the INoarkExchange channel. It then
 * hands back the PutMessageResponseType body. The body types carry XmlSerializer attributes with
 * the exchange's types namespace. The message contracts are unwrapped, so each one's single body
 * member becomes the SOAP body element itself.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	// The records-archive exchange (Noark) wire types: the request and response messages of
	// INoarkExchange, their body types, and the client NoarkBase sends through.

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class AddressType
	{
		/// <summary>
		/// Auto-properties with no XML attributes are written as child elements named exactly as
		/// the properties, lowercase included.
		/// </summary>
		public string orgnr { get; set; }
		public string name { get; set; }
		public string email { get; set; }
	}

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class EnvelopeType
	{
		public AddressType sender { get; set; }
		public AddressType receiver { get; set; }
		public string conversationId { get; set; }
		public string contentNamespace { get; set; }
	}

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class PutMessageRequestType
	{
		public EnvelopeType envelope { get; set; }
		/// <summary>
		/// The payload is a string, so any XML put here is serialized as escaped text, not as child
		/// elements.
		/// </summary>
		public string payload { get; set; }
	}

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class StatusMessageType
	{
		public string code { get; set; }
		public string text { get; set; }
	}

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class AppReceiptType
	{
		/// <summary>
		/// XmlElement on the array writes each status as a repeated message element directly under
		/// the receipt, with no wrapping array element.
		/// </summary>
		[XmlElement("message")]
		public StatusMessageType[] message { get; set; }
		/// <summary>
		/// The receipt type is written as an attribute of the receipt element rather than as a
		/// child element.
		/// </summary>
		[XmlAttribute]
		public AppReceiptTypeType type { get; set; }
	}

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class PutMessageResponseType
	{
		public AppReceiptType result { get; set; }
	}

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class GetCanReceiveMessageRequestType
	{
		public AddressType receiver { get; set; }
	}

	[XmlType(Namespace = "http://www.arkivverket.no/Noark/Exchange/types")]
	public class GetCanReceiveMessageResponseType
	{
		public bool result { get; set; }
	}

	[MessageContract(IsWrapped = false)]
	public class PutMessageRequest
	{
		/// <summary>
		/// Name and Namespace give the SOAP body element's qualified name, and with IsWrapped false
		/// this member is the whole body. The field ends in 1 because C# forbids a member named
		/// like its enclosing class.
		/// </summary>
		[MessageBodyMember(Name = "PutMessageRequest", Namespace = "http://www.arkivverket.no/Noark/Exchange/types", Order = 0)]
		public PutMessageRequestType PutMessageRequest1;

		/// <summary>
		/// The empty constructor lets the message be created blank and filled in afterwards; the
		/// other one wraps an existing body.
		/// </summary>
		public PutMessageRequest() { }
		public PutMessageRequest(PutMessageRequestType putMessageRequest1) { PutMessageRequest1 = putMessageRequest1; }
	}

	[MessageContract(IsWrapped = false)]
	public class PutMessageResponse
	{
		[MessageBodyMember(Name = "PutMessageResponse", Namespace = "http://www.arkivverket.no/Noark/Exchange/types", Order = 0)]
		public PutMessageResponseType PutMessageResponse1;

		public PutMessageResponse() { }
		public PutMessageResponse(PutMessageResponseType putMessageResponse1) { PutMessageResponse1 = putMessageResponse1; }
	}

	[MessageContract(IsWrapped = false)]
	public class GetCanReceiveMessageRequest
	{
		[MessageBodyMember(Name = "GetCanReceiveMessageRequest", Namespace = "http://www.arkivverket.no/Noark/Exchange/types", Order = 0)]
		public GetCanReceiveMessageRequestType GetCanReceiveMessageRequest1;

		public GetCanReceiveMessageRequest() { }
		public GetCanReceiveMessageRequest(GetCanReceiveMessageRequestType getCanReceiveMessageRequest1) { GetCanReceiveMessageRequest1 = getCanReceiveMessageRequest1; }
	}

	[MessageContract(IsWrapped = false)]
	public class GetCanReceiveMessageResponse
	{
		[MessageBodyMember(Name = "GetCanReceiveMessageResponse", Namespace = "http://www.arkivverket.no/Noark/Exchange/types", Order = 0)]
		public GetCanReceiveMessageResponseType GetCanReceiveMessageResponse1;

		public GetCanReceiveMessageResponse() { }
		public GetCanReceiveMessageResponse(GetCanReceiveMessageResponseType getCanReceiveMessageResponse1) { GetCanReceiveMessageResponse1 = getCanReceiveMessageResponse1; }
	}

	/// <summary>
	/// WCF client of the Noark exchange service.
	/// </summary>
	public class NoarkExchange : ClientBase<INoarkExchange>
	{
		/// <summary>
		/// The caller supplies the binding and the address, so this constructor reads no endpoint
		/// from the configuration file.
		/// </summary>
		public NoarkExchange(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

		public PutMessageResponseType PutMessage(PutMessageRequestType request)
		{
			// The request goes out wrapped in its message contract, and only the response's body
			// member is returned to the caller.
			return Channel.PutMessage(new PutMessageRequest(request)).PutMessageResponse1;
		}
	}
}
