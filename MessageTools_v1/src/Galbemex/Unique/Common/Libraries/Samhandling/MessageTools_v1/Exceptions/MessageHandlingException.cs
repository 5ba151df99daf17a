/*
 * Base for message-handling errors that records whether the error is fatal. Subclasses pass true
 * or false for that flag.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	[Serializable()]
	public class MessageHandlingException : ApplicationException
	{
		/// <summary>
		/// Set only by the public constructor; the serialization constructor leaves it false.
		/// </summary>
		protected bool _fatal;

		public MessageHandlingException(string message, bool fatal) : base(message) 
		{
			_fatal = fatal;
		}

		protected MessageHandlingException(SerializationInfo information, StreamingContext context) : base(information, context)
		{
		}

		public bool Fatal
		{
			get { return _fatal; }
		}
	}
}
