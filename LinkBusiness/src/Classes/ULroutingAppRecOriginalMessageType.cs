/*
 * Describes one routing strategy as a data-contract subtype of ULrouting. It reports its routing
 * type and a fixed label, answers which lookup methods it supports, and names a dialog for adding
 * child nodes, which SupportsNodes allows here.
 */
using System;
using System.Runtime.Serialization;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
	[Serializable]
	[DataContract(Namespace="http://www.galbemex.net/samhandling/link/")]
	public class ULroutingAppRecOriginalMessageType : ULrouting
	{
		public override enumRoutingType RoutingType
		{
			get
			{
				return enumRoutingType.AppRecOriginalMessageType;
			}
		}

		public override string DisplayContent
		{
			get
			{
				return "AppRec original message type";
			}
		}

		public override bool SupportsRoutingMethod(enumRoutingMethod method)
		{
			switch (method)
			{
				// Partner and integration lookups are allowed and sender lookup is not. Any value
				// outside these three cases throws, so a new routing method needs a case here.
				case enumRoutingMethod.FindIntegrationEndpoints:
					return true;
				case enumRoutingMethod.FindPartnerEndpoint:
					return true;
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
				// Returned as a type-name string rather than a type, so a caller resolves it by
				// name and a rename of that dialog class is not caught at compile time.
				return "Galbemex.Samhandling.Link.LinkGUI.Admin.RoutingAddAppRecOriginalMessageTypeNodeDialog";
			}
		}

		public override bool SupportsNodes
		{
			get 
			{
				return true;
			}
		}
	}
}
