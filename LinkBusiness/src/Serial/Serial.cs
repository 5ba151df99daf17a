/*
 * Holds one license serial for XML serialization: customer and creation data, an optional expiry,
 * a flag that enables all features, and lists of site restrictions and site features.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Serial
{
	[Serializable, XmlRoot(Namespace = "http://www.galbemex.no/Link/Serial/18-08-2009")]
	public class Serial
	{
		public string SerialId { get; set; }
		public string CustomerName { get; set; }
		public string CustomerOrgNr { get; set; }
		public DateTime? ValidUntil { get; set; }
		public DateTime CreatedTime { get; set; }
		public string CreatedBy { get; set; }
		public string LicenseType { get; set; }
		public string Comment { get; set; }

		public bool EnableAllFeatures { get; set; }
		public List<SiteRestriction> SiteRestrictions { get; set; }
		public List<SiteFeature> SiteFeatures { get; set; }

		/// <summary>
		/// Both lists start empty rather than null.
		/// </summary>
		public Serial()
		{
			this.SiteRestrictions = new List<SiteRestriction>();
			this.SiteFeatures = new List<SiteFeature>();
		}
	}
}
