/*
 * Reports a configuration error, carrying only the caller's message text.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
    public class InvalidConfigurationException : ApplicationException
	{
		public InvalidConfigurationException(string error) : base(error)
		{
		}
	}
}
