using System;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    /// <summary>
    /// Class holding methods for handling routing of messages using the partner routing rule
    /// </summary>
    public class RoutingHandlerPartner : RoutingHandler, IRoutingHandler
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="routing">The routing object to use in this class</param>
        public RoutingHandlerPartner(ULrouting routing) : base(enumRoutingType.Partner, routing)
        {
        }

        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting partner routing, find integration node.", null);
            
            // Lets do some verification 
            if (message.SourcePartner == null || message.SourcePartner.Partner == null)
            {
                throw new Exception("Unable to do routing, message has no partner information available.");
            }

            var partnerBase = message.SourcePartner.Partner;

            log.Info(string.Format("Started partner routing. Partner is ({0}). Starting search through ({1}) routing nodes.", partnerBase.Name, Routing.RoutingNodes.Count), null);

            // Find our node
            foreach (ULroutingNodePartner node in Routing.RoutingNodes)
            {
                // Only run on partners
                if (ContainsPartner(partnerBase, node.PartnerIds))
                {
                    // This is the one
                    log.Info("Found matching partner on node.", null);
                    return node;
                }
            }

            log.Info("Did not find a matching routing node for the partner.", null);
            return null;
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

        /// <summary>
        /// Exception for this class
        /// </summary>
        /// <param name="message"></param>
        /// <param name="backend"></param>
        /// <param name="log"></param>
        /// <exception cref="InvalidRoutingMethodException">Always</exception>
        /// <returns>Always throws the exception</returns>
        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            throw new InvalidRoutingMethodException(enumRoutingMethod.FindReceiverNode);
        }

        /// <summary>
        /// Check if a list contains a certain partner
        /// </summary>
        /// <param name="partner"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        protected static bool ContainsPartner(ULpartnerBase partner, IEnumerable<int> list)
        {
            // Linear scan on partner id alone; an empty list never matches.
            foreach (var item in list)
            {
                if (item == partner.PartnerId)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
