/*
 * Fatal error raised when a message deserializes into a type other than the requested one.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	public class InvalidMessageTypeDeserializedException : FatalMessageHandlingException
	{
		/// <summary>
		/// A null or empty namespace is shown as a placeholder. Both types must be non-null,
		/// because their Name is read.
		/// </summary>
		public InvalidMessageTypeDeserializedException (string ns, Type requestedType, Type actualType)
			: base("Message serialized into wrong type. Xml namespace: " + (String.IsNullOrEmpty(ns) ? "<No namespace specified>" : ns) + ", Requested type: " + requestedType.Name + ", Actual type: " + actualType.Name)
		{
		}
	}
}
