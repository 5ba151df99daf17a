/*
 * Holds one site identifier as a serializable Type and Value pair.
 */
using System;

namespace Galbemex.Samhandling.Link.LinkBusiness.Serial
{
    [Serializable]
	public class SiteIdentifier
	{
		public string Type { get; set; }
		public string Value { get; set; }
	}
}
