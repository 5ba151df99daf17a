namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
    using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

    #region RoutingHandlerPostbox

    /// <summary>
    /// Routing handler for <see cref="enumRoutingType.Postbox"/> routing.
    /// </summary>
    internal class RoutingHandlerPostbox : RoutingHandler, IRoutingHandler
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutingHandlerPostbox"/> class, using information from the provided routing.
        /// </summary>
        /// <param name="routing">
        /// Routing that controls the routing handler.
        /// </param>
        public RoutingHandlerPostbox(ULrouting routing)
            : base(enumRoutingType.Postbox, routing)
        {
        }

        #endregion Constructor

        #region Methods of IRoutingHandler

        /// <summary>
        /// Finds the integration node for a message, using the postbox routing.
        /// </summary>
        /// <param name="message">
        /// Message to route.
        /// </param>
        /// <param name="backend">
        /// Business layer instance.
        /// </param>
        /// <param name="log">
        /// Log reference.
        /// </param>
        /// <returns>
        /// Matching routing node, or null.
        /// </returns>
        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting postbox routing, find integration node.");
            // This throws rather than returning null, unlike a postbox that simply is not found.
            // The exception message says it is meant to reach the caller's fallback handling.
            if (message.SourceAdapterInfo == null)
            {
                // Can't route. Use fallback!
                throw new System.Exception("Unable to find integration, message has no postbox adapter information available.");
            }

            int postboxId = message.SourceAdapterInfo.InputEndpointId;
            log.Info(
                string.Format(
                    "Started postbox routing. Message postbox id is ({0}). Starting search through ({1}) routing nodes.",
                    postboxId,
                    this.Routing.RoutingNodes.Count));
            // The foreach casts every routing node to ULroutingNodePostbox, so a node of another
            // type in this routing throws InvalidCastException.
            foreach (ULroutingNodePostbox postboxNode in this.Routing.RoutingNodes)
            {
                // The first node with a matching postbox id wins. Later nodes with the same id are
                // never reached.
                if (postboxId == postboxNode.Postbox.PostboxId)
                {
                    log.Info(string.Format("Found matching postbox ({0}).", postboxNode.Postbox.Name));
                    return postboxNode;
                }
            }

            log.Info(string.Format("Did not find a postbox matching postbox id ({0}) among the routing nodes.", postboxId));
            return null;
        }

        /// <summary>
        /// Finding the sender node is not supported by postbox routing.
        /// </summary>
        /// <param name="message">
        /// Message to route.
        /// </param>
        /// <param name="backend">
        /// Business layer instance.
        /// </param>
        /// <param name="log">
        /// Log reference.
        /// </param>
        /// <returns>
        /// Never returns.
        /// </returns>
        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // NotSupportedException marks a step this routing type does not provide.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Finding the receiver node is not valid for postbox routing.
        /// </summary>
        /// <param name="message">
        /// Message to route.
        /// </param>
        /// <param name="backend">
        /// Business layer instance.
        /// </param>
        /// <param name="log">
        /// Log reference.
        /// </param>
        /// <returns>
        /// Never returns.
        /// </returns>
        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // Receiver lookup is rejected with a routing-method exception instead of
            // NotSupportedException.
            throw new InvalidRoutingMethodException(enumRoutingMethod.Postbox);
        }

        #endregion Methods of IRoutingHandler
    }

    #endregion RoutingHandlerPostbox
}
