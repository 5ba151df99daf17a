/*
 * Declares the routing lookups: given a wrapped message, a business layer and a log, each method
 * returns the routing node for the integration, the sender or the receiver.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Routing {
    interface IRoutingHandler {
        ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log);
        ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log);
        ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log);
    }
}
