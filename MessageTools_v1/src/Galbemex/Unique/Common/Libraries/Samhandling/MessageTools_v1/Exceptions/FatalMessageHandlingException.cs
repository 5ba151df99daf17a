/*
 * Marks a message-handling error as fatal by passing true for the base class's fatal flag, with a
 * matching serialization constructor.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	[Serializable()]
	public class FatalMessageHandlingException : MessageHandlingException
	{
		public FatalMessageHandlingException(string message) : base(message, true)
		{
		}

		protected FatalMessageHandlingException(SerializationInfo information, StreamingContext context) : base (information, context)
		{
		}
	}
}
