/*
 * Routing strategy that allows integration endpoint lookup alone and takes no child nodes, so it
 * offers no add-node dialog.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingAppRecReturnToSender : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.AppRecReturnToSender;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return "AppRec return to sender";
			}
		}

		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				// Of the three routing methods only FindIntegrationEndpoints returns true. An
				// unknown value throws ArgumentOutOfRangeException with the value in its message.
				case enumRoutingMethod.FindIntegrationEndpoints:
					return true;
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
				// Reading this throws NotImplementedException. It pairs with SupportsNodes
				// returning false below.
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
