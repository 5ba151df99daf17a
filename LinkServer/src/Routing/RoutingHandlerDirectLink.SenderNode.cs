namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

	public partial class RoutingHandlerDirectLink
	{
		public ULroutingNode FindSenderNode(IMessageLeafWrapper message, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessLayer backend, ILog log)
		{
			log.Info("Starting direct link routing, find sender node.");
			// No node search needed when using direct link routing, we always use the default node configured
			return this.Routing.DefaultNode;
		}
	}
}
