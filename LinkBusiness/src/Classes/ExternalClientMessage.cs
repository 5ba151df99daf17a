/*
 * Defines data contracts for an external client message and its sender identifiers, in two forms.
 * One form uses the galbemex externalclient namespace; the compatibility copies use the contract
 * names and the datacontract.org BusinessDefines namespace so that data serialized under that
 * namespace still deserializes. Implicit operators copy a message field by field between the two
 * forms, converting each sender ident through the ident classes' own operators. Neither form
 * validates its contents.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// DataContractSerializer matches on this namespace, so changing it stops reading data written
	/// with the current one.
	/// </summary>
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/externalclient/")]
	public class ExternalClientMessage
	{
		[DataMember]
		public string SenderName { get; set; }

		/// <summary>
		/// List of identifiers to use when selecting inputendpoint for receiving messages
		/// </summary>
		[DataMember]
		public List<ExternalClientIdent> SenderIdents { get; set; }

		[DataMember]
		public string ReceiverName { get; set; }

		[DataMember]
		public string MessageType { get; set; }
		[DataMember]
		public string MessageBase64 { get; set; }
		[DataMember]
		public string ConversationId { get; set; }
	}

	/// <summary>
	/// Identifier pair used in SenderIdents; the same two members appear in the compatibility form.
	/// </summary>
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/externalclient/")]
	public class ExternalClientIdent
	{
		[DataMember]
		public string Ident { get; set; }

		[DataMember]
		public string TypeId { get; set; }
	}

	/// <summary>
	/// For using DataContractSerializer. It will use the namespace of the original class, Galbemex.Samhandling.Link.BusinessDefines, when looking for a serialization key
	/// </summary>
	[DataContract(Name = "ExternalClientMessage", Namespace = "http://schemas.datacontract.org/2004/07/Galbemex.Samhandling.Link.BusinessDefines")]
	public class ExternalClientMessageCompability
	{
		/// <summary>
		/// Same members as ExternalClientMessage, so the implicit operators can copy each one
		/// across.
		/// </summary>
		[DataMember]
		public string SenderName { get; set; }

		/// <summary>
		/// List of identifiers to use when selecting inputendpoint for receiving messages
		/// </summary>
		[DataMember]
		public List<ExternalClientIdentCompability> SenderIdents { get; set; }

		[DataMember]
		public string ReceiverName { get; set; }

		[DataMember]
		public string MessageType { get; set; }
		[DataMember]
		public string MessageBase64 { get; set; }
		[DataMember]
		public string ConversationId { get; set; }

		/// <summary>
		/// The result always has a non-null SenderIdents list, empty when the source has none; each
		/// ident becomes a new object, while string values are shared references. The source itself
		/// must not be null, as its members are read directly.
		/// </summary>
		public static implicit operator ExternalClientMessage(ExternalClientMessageCompability source)
		{
			var message = new ExternalClientMessage();
			message.ConversationId = source.ConversationId;
			message.MessageBase64 = source.MessageBase64;
			message.MessageType = source.MessageType;
			message.ReceiverName = source.ReceiverName;
			message.SenderIdents = new List<ExternalClientIdent>();
			if (source.SenderIdents != null)
			{
				foreach (var sourceIdent in source.SenderIdents)
				{
					// The implicit ident operator converts each element as it is added.
					message.SenderIdents.Add(sourceIdent);
				}
			}
			message.SenderName = source.SenderName;
			return message;
		}

		/// <summary>
		/// Mirror of the other operator: a null source list becomes an empty list, and each ident
		/// is rebuilt in the compatibility form.
		/// </summary>
		public static implicit operator ExternalClientMessageCompability(ExternalClientMessage source)
		{
			var message = new ExternalClientMessageCompability();
			message.ConversationId = source.ConversationId;
			message.MessageBase64 = source.MessageBase64;
			message.MessageType = source.MessageType;
			message.ReceiverName = source.ReceiverName;
			message.SenderIdents = new List<ExternalClientIdentCompability>();
			if (source.SenderIdents != null)
			{
				foreach (var sourceIdent in source.SenderIdents)
				{
					message.SenderIdents.Add(sourceIdent);
				}
			}
			message.SenderName = source.SenderName;
			return message;
		}
	}

	/// <summary>
	/// For using DataContractSerializer. It will use the namespace of the original class, Galbemex.Samhandling.Link.BusinessDefines, when looking for a serialization key
	/// </summary>
	[DataContract(Name = "ExternalClientIdent", Namespace = "http://schemas.datacontract.org/2004/07/Galbemex.Samhandling.Link.BusinessDefines")]
	public class ExternalClientIdentCompability
	{
		[DataMember]
		public string Ident { get; set; }

		[DataMember]
		public string TypeId { get; set; }

		/// <summary>
		/// Builds a new ident from the two members; the source is read directly and must not be
		/// null.
		/// </summary>
		public static implicit operator ExternalClientIdent(ExternalClientIdentCompability source)
		{
			return new ExternalClientIdent { Ident = source.Ident, TypeId = source.TypeId };
		}

		public static implicit operator ExternalClientIdentCompability(ExternalClientIdent source)
		{
			return new ExternalClientIdentCompability { Ident = source.Ident, TypeId = source.TypeId };
		}
	}
}
