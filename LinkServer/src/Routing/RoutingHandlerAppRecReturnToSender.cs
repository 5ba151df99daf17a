/*
 * Routes an apprec back to the integration that received the original message it answers, and
 * supports only the integration-node lookup. It deserializes the message as KiTH, requires an
 * apprec with an original message id and a destination org, then asks the backend, integration by
 * integration at that org, whether a receiver-side message with that payload message id exists.
 * The first integration that has one becomes the only endpoint of a routing node built for this
 * call. Every failure is logged and returns null instead of throwing.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
using System.Linq;


namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    public class RoutingHandlerAppRecReturnToSender : RoutingHandler, IRoutingHandler
    {
        public RoutingHandlerAppRecReturnToSender(ULrouting routing)
            : base(enumRoutingType.AppRecReturnToSender, routing)
        {
        }



        /// <summary>
        /// The configured routing nodes are not used; the result node is created from the database
        /// lookup.
        /// </summary>
        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting return to sender routing, find integration node. Going to deserialize message.");

            if (message == null)
            {
                return null;
            }

            IKithMessage msg = message.DeserializeToKithMessage(log);
            if (msg == null)
            {
                return null;
            }

            log.Info("Deserialized message as a valid KiTH XML message.");

            // The "as" cast turns a non-apprec KiTH message into null, which is logged as a
            // warning rather than thrown.
            IAppRecHandler appRecHandler = msg as IAppRecHandler;
            if (appRecHandler == null)
            {
                log.Warn(string.Format("Unable to do AppRecReturnToSender routing. This message is not an AppRec. Message type ({0}).", msg.MessageType));
                return null;
            }
            
            //Get the message id of the original message
            log.Info("Message is a KiTH AppRec.");

            string originalMessageType;
            string refToMessageId;
            DateTime forwardedDateTime;

            // Only the referenced message id matters here; the original type and time are ignored.
            appRecHandler.GetOriginalMsgId(out originalMessageType, out forwardedDateTime, out refToMessageId);
            if (string.IsNullOrEmpty(refToMessageId) == true)
            {
                log.Warn(string.Format("Unable to do AppRecReturnToSender routing. The original message id in the AppRec XML is empty."));
                return null;
            }

            log.Info(string.Format("Got original message id ({0}) from the AppRec. Will search for this message to determine what integration it came from.", refToMessageId));

            // An organisation id of 0 is treated the same as a missing destination org.
            if (message.DestinationOrg == null || message.DestinationOrg.Org == null || message.DestinationOrg.Org.OrgId == 0)
            {
                log.Warn(string.Format("Unable to do AppRecReturnToSender routing. The message does not have a destination org."));
                return null;
            }
            
            // The order of this list decides which integration wins if more than one holds a
            // message with the same payload id.
            var integrationsAtOrg = backend.getIntegrationsAtOrg(message.DestinationOrg.Org.OrgId);

            //Look for the message in all integrations at this org
            ULintegration integration = null;

            foreach (ULintegration intg in integrationsAtOrg)
            {
                // Runs one backend query per integration with the Receiver endpoint type and stops
                // at the first hit. For example, with integrations A, B and C where only B holds
                // the id, C is never queried and the node points to B.
                int? messageId = backend.getMessagesByPayloadMessageId(refToMessageId, enumEndpointType.Receiver, intg.IntegrationId);
                if (messageId != null)
                {
                    log.Info(string.Format("Found the original message. It has message id ({0}) in the database.", messageId.Value));
                    integration = intg;
                    break;
                }
            }

            if (integration == null)
            {
                log.Warn("Unable to do AppRecReturnToSender routing. Could not find the original message.");
                return null;
            }

            log.Info(string.Format("The message came from integration ({0}). Will route this apprec back to that integration.", integration.Name));

            // A single-endpoint static node is built per message, so two appecs to different
            // original integrations get different nodes.
            var endpoints = new System.Collections.Generic.List<ULroutingEndpoint>();

            var eInt = new ULroutingEndpointIntegration(integration);

            endpoints.Add(eInt);
            return new StaticEndpointRoutingNode(endpoints);
        }

        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            throw new InvalidRoutingMethodException(enumRoutingMethod.SenderNode);
        }

        /// <summary>
        /// Receiver-node lookup is unsupported as well, so both non-integration lookups always
        /// throw with their own method value.
        /// </summary>
        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            throw new InvalidRoutingMethodException(enumRoutingMethod.ReceiverNode);
        }
    }
}
