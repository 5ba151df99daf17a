/*
 * Reports a lookup by komponentId that found no node, quoting the id.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	public class UnknownKomponentIdException : Exception
	{
		public UnknownKomponentIdException(string komponentId) : base("No node with the komponentId \"" + komponentId + "\" exists.")
		{
		}
	}
}
