namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    using System;
    using System.Linq;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkServer.Routing.Exceptions;
    using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

    #region RoutingHandlerSenderAddress

    /// <summary>
    /// Sender address routing handler, sends message to endpoints (partner agreements), returned from a call with envelope info.
    /// </summary>
    internal class RoutingHandlerSenderAddress : RoutingHandler, IRoutingHandler
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutingHandlerSenderAddress"/> class, using information from the provided routing.
        /// </summary>
        /// <param name="routing">
        /// Routing that controls the routing handler.
        /// </param>
        public RoutingHandlerSenderAddress(ULrouting routing)
            : base(enumRoutingType.SenderAddress, routing)
        {
        }

        #endregion Constructor

        #region Methods for IRoutingHandler

        /// <summary>
        /// Finding the integration node is not supported by sender address routing.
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
        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // This routing type only resolves senders. Asking it for an integration node always
            // throws.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Finds the sender node for a message, using the sender address.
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
        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // Only MIME-enveloped messages carry a From address, so any other message gets no
            // sender node from this handler.
            if (message.SourceEnvelopeMime == null)
            {
                log.Info("Message is not MIME enveloped. Unable to find sender by sender address routing.");
                return null;
            }

            ULMessageInfoEnvelopeMime envelopeData = message.SourceEnvelopeMime;
            string senderAddress = envelopeData.EnvelopeMime.From;
            log.Info(
                string.Format(
                    "Started sender address routing. Message sender address is ({0}). Will search through ({1}) partners for a match.",
                    senderAddress,
                    LoadedConfiguration.Partners.Count));

            // Partners are scanned in configured order. A partner whose address matches but that
            // has no valid agreement is skipped, and the search goes on to later partners with the
            // same address.
            foreach (ULpartner partner in LoadedConfiguration.Partners)
            {
                // The e-mail comparison ignores case and uses the current culture. A message
                // without a sender address matches no partner.
                if (senderAddress != null && string.Compare(partner.EmailAddress, senderAddress, true) == 0)
                {
                    log.Info(string.Format("Found matching partner ({0}).", partner.Name));
                    ULPartnerAgreement agreement = GetSenderPartnerAgreement(partner, message, log);
                    if (agreement == null)
                    {
                        log.Info("No partner agreement valid for the message was found on this partner, moving on.");
                        continue;
                    }

                    log.Info(
                        string.Format(
                            "Found a matching partner agreement, returning partner agreement of type ({0}), id ({1}).",
                            agreement.AgreementType,
                            agreement.PartnerAgreementId));
                    var routingPartnerAgreement = new ULroutingEndpointPartnerAgreement(partner, agreement);
                    // The node always holds exactly one endpoint, from the first partner with a
                    // usable agreement.
                    var routingNode = new StaticEndpointRoutingNode(routingPartnerAgreement);
                    return routingNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Finding the receiver node is not valid for sender address routing.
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
            // The exception reports the Postbox routing method even though this is the sender
            // address handler.
            throw new InvalidRoutingMethodException(enumRoutingMethod.Postbox);
        }

        #endregion Methods for IRoutingHandler
    }

    #endregion RoutingHandlerSenderAddress
}
