using System.IO;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
	/// <summary>Limits of the data layer.</summary>
	public static class DAConstants
	{
		/// <summary>A message larger than this is not handed out whole as base64 over web services.</summary>
		public const long LargeMessageLimit = 5000000;

		public static bool IsLarge(Stream stream)
		{
			return stream.Length > LargeMessageLimit;
		}
	}
}
