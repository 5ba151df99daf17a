/*
 * Fatal negative-receipt error with code "T99" for an unrecognized message type.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	public class UnknownMessageTypeException : FatalAndNegativeAppRecException
	{
		protected string _messageType;

		/// <summary>
		/// The message shows a placeholder for a null or empty type, while the raw value is kept as
		/// given for subclasses.
		/// </summary>
		public UnknownMessageTypeException(string messageType)
			: base("Unknown message type: " + (String.IsNullOrEmpty(messageType) ? "<MessageType is NULL>" : messageType), "T99")
		{
			_messageType = messageType;
		}
	}
}
