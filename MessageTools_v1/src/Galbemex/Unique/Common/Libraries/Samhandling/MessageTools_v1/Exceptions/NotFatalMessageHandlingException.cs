/*
 * Non-fatal counterpart of FatalMessageHandlingException. It passes false for the fatal flag, so
 * callers checking Fatal see false.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	[Serializable()]
	public class NotFatalMessageHandlingException : MessageHandlingException 
	{
		public NotFatalMessageHandlingException(string message) : base(message, false) 
		{
		}

		protected NotFatalMessageHandlingException(SerializationInfo information, StreamingContext context) : base(information, context)
		{
		}
	}
}
