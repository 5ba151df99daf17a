/*
 * Routing strategy that accepts all three routing methods in its switch and takes no child nodes,
 * so reading its add-node dialog throws.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULroutingDirectLink : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.DirectLink;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return "Direct Link";
			}
		}

		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			// Each of the three known methods returns true. Any other value throws
			// ArgumentOutOfRangeException, so a new method needs a case here.
			switch (method)
			{
				case enumRoutingMethod.FindIntegrationEndpoints:
					return true;
				case enumRoutingMethod.FindPartnerEndpoint:
					return true;
				case enumRoutingMethod.FindSenderOfMessage:
					return true;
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
				// With no nodes there is nothing to add, which matches AddNodeDialog throwing.
				return false;
			}
		}
	}
}
