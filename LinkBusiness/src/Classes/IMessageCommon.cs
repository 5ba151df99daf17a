/*
 * Common read-only fields of a message. IMessageHeader extends them with received time, sender,
 * receiver, message type and status.
 */
using System;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes {
	public interface IMessageCommon {
		int MessageId { get; }
		enumProcessStage NextProcessStage { get; }
		DateTime? DateNextProcessStageChanged { get; }
		bool IsAttentionNeeded { get; }
		bool IsErrorOccured { get; }
		bool IsFromPartner { get; }
	}

	public interface IMessageHeader : IMessageCommon {
		DateTime TimeReceived { get; }
		string Sender { get; }
		string Receiver { get; }
		string MessageType { get; }
		enumMessageStatus MessageStatus { get; }
	}

}
