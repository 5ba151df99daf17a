/*
 * Routes apprec messages by the message type of the original message they answer. Integration-node
 * and receiver-node lookups share one routine, and sender-node lookup always throws. The routine
 * deserializes the message, requires it to be an APPREC, reads the original message type from it,
 * and returns the first routing node whose list of original message types contains it, ignoring
 * case. It returns null only when no node matches; bad or unexpected input throws instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    public class RoutingHandlerAppRecOriginalMessageType : RoutingHandler, IRoutingHandler
    {
        public RoutingHandlerAppRecOriginalMessageType(ULrouting routing)
            : base(enumRoutingType.AppRecOriginalMessageType, routing)
        {
        }


        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting apprec original message type routing, find integration node.");
            return DoRouting(message, log);
        }


        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // This routing type supports no sender-node lookup, so the call always throws with the
            // SenderNode method value.
            throw new InvalidRoutingMethodException(enumRoutingMethod.SenderNode);
        }


        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting apprec original message type routing, find receiver node.");
            return DoRouting(message, log);
        }

        /// <summary>
        /// Throws on a null message, a message that cannot be deserialized, a message that is not
        /// an apprec, or an apprec without an original type. Callers therefore see exceptions for
        /// bad input and null only for "no node matched".
        /// </summary>
        internal ULroutingNode DoRouting(IMessageLeafWrapper message, ILog log)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            IMessage m = message.DeserializeToIMessage(log);
            if (m == null)
            {
                throw new Exception("Unable to do routing, message could not be deserialized to a known message type.");
            }

            Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType mType = m.MessageType;
            // Only apprec messages can be routed here. Any other type is treated as a
            // configuration error, not as an unroutable message.
            if (mType != Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.APPREC)
            {
                throw new Exception(string.Format(
                    "Unable to do routing based on apprec original message type. The message being routed is not an apprec. This is an invalid routing configuration. Please use a message type routing to ensure that all messages being routed with the apprec original message type routing is of type appres. Tried to route message of type ({0}).", mType));
            }

            //Message is an apprec
            IAppRecHandler apprecHandler = (IAppRecHandler)m;

            log.Info("Successfully created an IAppRecHandler for the message.");


            //Get original message type from the apprec
            string originalMsgType;
            string refToMessageId;
            DateTime forwardingProgressTime;

            // Only the original message type is used here; the time and referenced message id are
            // read but ignored.
            apprecHandler.GetOriginalMsgId(out originalMsgType, out forwardingProgressTime, out refToMessageId);
            if (string.IsNullOrEmpty(originalMsgType))
            {
                throw new Exception("Unable to do apprec original message type routing. The AppRec did not contain any message type information.");
            }

            log.Info(string.Format("Started apprec original message type routing. Message type is ({0}). Starting search through ({1}) routing nodes.", originalMsgType, this.Routing.RoutingNodes.Count));

            // The foreach casts each node, so every node of this routing must be a
            // ULroutingNodeApprecOriginalMessageType. Nodes are tried in list order and the first
            // match wins.
            foreach (ULroutingNodeApprecOriginalMessageType node in this.Routing.RoutingNodes)
            {
                if (ContainsMessageType(originalMsgType, node.OriginalMessageTypes))
                {
                    log.Info(string.Format("Found matching message type on node."));
                    return node;
                }
            }

            log.Info(string.Format("Did not find a matching routing node for the message type."));
            return null;
        }

        /// <summary>
        /// Linear scan using string.Compare with ignoreCase true, so "ABC" matches a list entry
        /// "abc". An empty list returns false.
        /// </summary>
        protected static bool ContainsMessageType(string messageType, IEnumerable<string> list)
        {
            foreach (string s in list)
            {
                if (string.Compare(s, messageType, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
