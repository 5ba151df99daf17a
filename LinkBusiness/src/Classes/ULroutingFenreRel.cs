using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	/// <summary>
	/// Remote FenreRel routing, point of entry [SEP-EIA01]
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULroutingFenreRel : ULrouting
	{
		/// <summary>
		/// FenreRel routing only identifies the entry point; every routing method check returns
		/// false and it supports no child nodes.
		/// </summary>
		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.FenreRel;
			}
		}

		public override string DisplayContent
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Answers false for all three known methods, so callers never route through this strategy;
		/// an unknown enum value throws.
		/// </summary>
		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				case enumRoutingMethod.FindIntegrationEndpoints:
					return false;
				case enumRoutingMethod.FindPartnerEndpoint:
					return false;
				case enumRoutingMethod.FindSenderOfMessage:
					return false;
				default:
					throw new ArgumentOutOfRangeException(string.Format("Unknown routing method ({0}).", method));
			}
		}

		public override string AddNodeDialog
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		public override bool SupportsNodes
		{
			get 
			{
				return false;
			}
		}
	}
}
