/*
 * Routing strategy labelled "Payload Implicit" that allows all three routing methods and takes no
 * child nodes, so reading its add-node dialog throws.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace = "http://www.galbemex.net/samhandling/link/")]
	public class ULroutingPayloadImplicit : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.PayloadImplicit;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return "Payload Implicit";
			}
		}

		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			// Integration, partner and sender lookups all return true. Any value outside these
			// three throws ArgumentOutOfRangeException, so a new enum member needs a case here.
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
				// Throws NotImplementedException when read, which matches SupportsNodes returning
				// false.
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
