/*
 * Routing strategy whose routing-method checks all return false and which takes no nodes. Reading
 * its label or its add-node dialog throws NotImplementedException.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingNull : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.Null;
			}
		}

		public override string DisplayContent
		{
			get
			{
				throw new NotImplementedException();
			}
		}

		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				// None of the three known methods is supported, so no lookup is tried for this
				// routing. An unknown value still throws ArgumentOutOfRangeException, as in the
				// other routing types.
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
				// False here is consistent with AddNodeDialog throwing.
				return false;
			}
		}
	}
}
