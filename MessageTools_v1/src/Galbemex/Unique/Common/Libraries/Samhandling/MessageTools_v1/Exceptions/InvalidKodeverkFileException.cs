/*
 * Reports a code-list file that could not be used, putting the file name after a fixed text. The
 * second constructor also keeps the underlying cause.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	public class InvalidKodeverkFileException : ApplicationException
	{
		public InvalidKodeverkFileException(string filename) : base("Invalid kodeverk file, filename: " + filename)
		{
		}

		public InvalidKodeverkFileException(string filename, Exception innerException)
			: base("Invalid kodeverk file, filename: " + filename, innerException)
		{
		}
	}
}
