/*
 * Fatal error when no message type matches an XML namespace. A null or empty namespace is shown as
 * a placeholder.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	public class UnknownXmlNamespaceException : FatalMessageHandlingException
	{
		protected string _ns;

		public UnknownXmlNamespaceException(string ns) : base("Unable to find message type for namespace: " + (String.IsNullOrEmpty(ns) ? "<No namespace specified>" : ns))
		{
			_ns = ns;
		}
	}
}
