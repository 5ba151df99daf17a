/*
 * Fatal negative-receipt error for failed schema validation. It always uses receipt code "T02",
 * and on deserialization that code is passed explicitly.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	[Serializable()]
	public class SchemaValidationFailedException : FatalAndNegativeAppRecException
	{
		public SchemaValidationFailedException(string error) : base("Schema validation failed. " + error, "T02")
		{
		}

		protected SchemaValidationFailedException(SerializationInfo information, StreamingContext context) : base(information, context, "T02")
		{
		}		
	}
}
