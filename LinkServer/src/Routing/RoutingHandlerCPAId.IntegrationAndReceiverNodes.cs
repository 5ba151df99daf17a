namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
	using System;
	using Galbemex.Samhandling.Link.LinkBusiness.Classes;
	using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
	using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

	partial class RoutingHandlerCPAId
	{
		/// <summary>
		/// Returns the first node whose CPA id is the CPA id of the incoming ebXml envelope (case
		/// ignored), or null so the default node is used.
		/// </summary>
		public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessLayer backend, ILog log)
		{
			log.Info("Starting CpaId routing, find integration node.");
			if (message.SourceEnvelopeEbXml == null)
			{
				log.Info("Message is not an ebxml message, continuing to default node.");
				return null;
			}
			var cpaId = message.SourceEnvelopeEbXml.EnvelopeEbxml.CpaId;
			foreach (ULroutingNodeCPAId node in Routing.RoutingNodes)
			{
				if (string.Compare(node.CPAId, cpaId, true) == 0)
				{
					log.Info(string.Format("Found routing node matching CpaId ({0}).", cpaId));
					return node;
				}
			}
			log.Info(string.Format("Did not find a matching routing node for CpaId ({0}).", cpaId));
			return null;
		}

		public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, Galbemex.Samhandling.Link.LinkBusiness.Classes.IBusinessLayer backend, ILog log)
		{
			throw new InvalidRoutingMethodException(enumRoutingMethod.FindReceiverNode);
		}
	}
}
