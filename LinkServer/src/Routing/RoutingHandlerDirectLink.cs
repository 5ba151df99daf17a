namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

	public partial class RoutingHandlerDirectLink : RoutingHandler, IRoutingHandler
	{
		/// <summary>
		/// The routing type is fixed to DirectLink, so callers supply only the routing
		/// configuration.
		/// </summary>
		public RoutingHandlerDirectLink(ULrouting routing) : base(enumRoutingType.DirectLink, routing)
		{
		}

		public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessLayer backend, ILog log)
		{
			log.Info("Starting direct link routing, find integration node.");
			// No node search needed when using direct link routing, we always use the default node configured
			return this.Routing.DefaultNode;
		}

		/// <summary>
		/// Returns the same node as FindIntegrationNode, so a message's integration and receiver
		/// node are always one node; the message and backend arguments are ignored.
		/// </summary>
		public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessLayer backend, ILog log)
		{
			log.Info("Starting direct link routing, find receiver node.");
			// No node search needed when using direct link routing, we always use the default node configured
			return this.Routing.DefaultNode;
		}
    }
}
