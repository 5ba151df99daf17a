using System;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    /// <summary>
    /// Class holding methods for handling routing of messages using the Message Type routing rule
    /// </summary>
    public class RoutingHandlerMessageType : RoutingHandler, IRoutingHandler
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="routing">The routing object to use in this class</param>
        public RoutingHandlerMessageType(ULrouting routing) : base(enumRoutingType.MessageType, routing)
        {
        }

        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting message type routing, find integration node.", null);

            // Integration and receiver lookups share one search; the node found does not depend on
            // which was asked for.
            return DoRouting(message, log);
        }

        /// <summary>
        /// Exception for this class
        /// </summary>
        /// <param name="message"></param>
        /// <param name="backend"></param>
        /// <param name="log"></param>
        /// <exception cref="InvalidRoutingMethodException">Always</exception>
        /// <returns>Always throws the exception</returns>
        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            throw new InvalidRoutingMethodException(enumRoutingMethod.FindSenderNode);
        }

        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting message type routing, find receiver node.", null);
            
            return DoRouting(message, log);
        }

        protected ULroutingNode DoRouting(IMessageLeafWrapper message, ILog log)
        {
            // Lets do some verification 
            if (message.SourceMessageDetail == null)
            {
                log.Info("Unable to do message type routing, message has no message type information available, continuing to default node", null);
                return null;
            }

            var messageType = message.SourceMessageDetail.MessageType;

            log.Info(string.Format("Started message type routing. Message type is ({0}). Starting search through ({1}) routing nodes.", messageType, Routing.RoutingNodes.Count), null);

            // Find our node
            foreach (ULroutingNodeMessageType node in Routing.RoutingNodes)
            {
                // Only run on message types
                if (ContainsMessageType(messageType, node.MessageTypes))
                {
                    // This is the one
                    log.Info("Found matching message type on node.", null);
                    return node;
                }
            }

            log.Info("Did not find a matching routing node for the message type.", null);
            return null;
        }

        /// <summary>
        /// Check if a list contains a certain message type
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        protected static bool ContainsMessageType(string messageType, IEnumerable<string> list)
        {
            foreach (var item in list)
            {
                // Case-insensitive match, e.g. "Booking" matches "BOOKING". A null list entry only
                // matches a null message type.
                if (String.Compare(item, messageType, true) == 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
