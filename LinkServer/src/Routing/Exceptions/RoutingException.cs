/*
 * Exception types for routing errors: a RoutingException base that carries a message, with one
 * subclass for bad arguments and one that names a misused routing method.
 */
using System;

namespace Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions
{
	/// <summary>
	/// Base class for exception thrown by Link router logic.
	/// </summary>
	public class RoutingException : Exception
	{
		public RoutingException(string message) : base(message) {}
	}

	public class InvalidRoutingArgumentsException : RoutingException
	{
		public InvalidRoutingArgumentsException(string message) : base(message) {}
	}

	public class InvalidRoutingMethodException : RoutingException
	{
		/// <summary>
		/// Concatenating the enum appends its member name, or its number if the value is undefined.
		/// </summary>
		public InvalidRoutingMethodException(Galbemex.Samhandling.Link.LinkBusiness.Classes.enumRoutingMethod method)
			: base("Invalid use of routing method: " + method) {}
	}
}
