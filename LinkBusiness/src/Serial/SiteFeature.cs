/*
 * Holds one site feature as a serializable Type and Value pair.
 */
using System;

namespace Galbemex.Samhandling.Link.LinkBusiness.Serial
{
    [Serializable]
	public class SiteFeature
	{
		public string Type { get; set; }
		public string Value { get; set; }
	}
}
