/*
 * Names ten envelope items as enum values, numbered from zero in the order listed.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
	public enum EbXmlEnvelopeObject
	{
		SignedAckRequested,
		AckRequested,
		DuplicateElimination,
		Action,
		Service,
		SenderRole,
		ReceiverRole,
		Signature,
		MessageHeader,
		Envelope,
	}
}
