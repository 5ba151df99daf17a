/*
 * Decides who receives a message and splits it into one outgoing message per receiver. For
 * messages from an integration, GetOutInfo takes one of three paths: a destination partner already
 * on the message, a destination integration already on the message, or a search that uses receiver
 * ids in the adapter metadata and otherwise walks the routing tree. For messages from the postbox,
 * the destination org must be set. That org's integrations are found through its routing, and a
 * single Fenrerel integration may consume an autocreate request. In both cases the out infos go to
 * FinishedIncomingProcessing, and each id then in OutgoingMessages gets a receiver name. The
 * routing walks recurse through child routings, and each step appends to one shared endpoint list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Configuration;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Samhandling.Link.LinkServer.Routing;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
{
    /// <summary>
    /// Process stage for FindReceiversAndSplitMessage; the message being routed is read through the
    /// satellite properties of the base class and of IMessageLeafWrapper.
    /// </summary>
    public class ProcessFindReceiversAndSplitMessage : InProcessPartBase, IProcessFindReceiversAndSplitMessage, IMessageLeafWrapper
    {
        /// <summary>
        /// Configuration cache used for every org, integration, partner, agreement and routing
        /// lookup in this class; it is set once in the constructor and is never null afterwards.
        /// </summary>
        private readonly IConfigurationCache _configurationCache;
        
        public ProcessFindReceiversAndSplitMessage(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log, IConfigurationCache configurationCache)
            : base(enumProcessStage.FindReceiversAndSplitMessage, messageLeaf, backend, log)
        {
            // Rejecting null here lets every later lookup use the cache without its own null
            // check.
            if (configurationCache == null)
            {
                throw new ArgumentNullException("configurationCache");
            }

            _configurationCache = configurationCache;
        }

        /// <summary>
        /// Internal accessor over the cache field; every lookup in this class goes through it.
        /// </summary>
        internal IConfigurationCache ConfigurationCache
        {
            get
            {
                return _configurationCache;
            }
        }

        /// <summary>
        /// Out infos are computed before FinishedIncomingProcessing, and receiver names are set
        /// only after it, by reading OutgoingMessages. If GetOutInfo throws,
        /// FinishedIncomingProcessing is not reached.
        /// </summary>
        protected override void HandleMessageFromIntegration()
        {
            FinishedIncomingProcessing(GetOutInfo());
            OutgoingMessages.ForEach(SetReceiverName);
        }

        /// <summary>
        /// The checks run in a fixed order, so a known partner wins over a known integration. If
        /// both satellites are set, the partner path is used. The routing search runs only when
        /// neither is set.
        /// </summary>
        internal virtual IEnumerable<ULMessageOutInfo> GetOutInfo()
        {
            if (DestinationPartner != null)
            {
                return GetOutInfoWhenDestinationPartnerIsKnown();
            }
            if (DestinationIntegration == null)
            {
                return FindOutInfo();
            }

            return GetOutInfoWhenDestinationIntegrationIsKnown();
        }

        /// <summary>
        /// A single out info without its own satellites. The partner is already on the message, and
        /// the next stage is SeparateOutgoingExternalAttachments.
        /// </summary>
        private IEnumerable<ULMessageOutInfo> GetOutInfoWhenDestinationPartnerIsKnown()
        {
            log.Log.Info(
                String.Format(
                    "Destination partner is already known. Will send the message to partner ({0}) using partner agreement id ({1}) of type ({2}).",
                    DestinationPartner.Partner.Name,
                    DestinationPartner.PartnerAgreement.PartnerAgreementId,
                    DestinationPartner.PartnerAgreement.AgreementType));

            // Exactly one out info is returned, so the split produces a single outgoing message
            // toward the partner.
            return
                new[]
                {
                    new ULMessageOutInfo
                    {
                        Satellites = null,
                        NextProcessStage = enumProcessStage.SeparateOutgoingExternalAttachments
                    }
                };
        }

        /// <summary>
        /// Returns either one out info for direct delivery or an empty array when the known
        /// destination is the integration that sent the message. An empty result is returned
        /// quietly here, while FindOutInfo throws when it ends up with no receivers.
        /// </summary>
        private IEnumerable<ULMessageOutInfo> GetOutInfoWhenDestinationIntegrationIsKnown()
        {
            log.Log.Info(
                String.Format(
                    "Destination integration is already known. Will send the message to integration ({0}).",
                    DestinationIntegration.Integration.Name));

            // The destination integration id is compared with the input endpoint id of the source
            // adapter; if they are equal, delivering would send the message back to where it came
            // from.
            bool sendingToThisIntegration = DestinationIntegration.Integration.IntegrationId == SourceAdapterInfo.InputEndpointId;
            if (sendingToThisIntegration)
            {
                log.Log.Info("Detected the integration sending the message in the set of receivers. " +
                    "Removing it to prevent unintentional loop back.");
            }
            else
            {
                // The destination org is required only on the delivery path; the loop-back path
                // returns empty without checking it.
                if (DestinationOrg == null || DestinationOrg.Org == null)
                {
                    throw new Exception("The message has a destination integration set, but no destination org. This combination of satellites is illegal. Message processing has to be stopped.");
                }

                return
                new[]
                {
                    new ULMessageOutInfo
                    {
                        // Null satellites mean no new satellites are attached; the destination
                        // integration and org are already on the message.
                        Satellites = null,
                        NextProcessStage = enumProcessStage.DeliverToDestinationIntegration
                    }
                };
            }

            // Reached only when the destination is the sending integration, so no outgoing message
            // is produced.
            return new ULMessageOutInfo[] { };
        }

        /// <summary>
        /// Turns each routed endpoint into one out info, skipping the sending integration. Example:
        /// endpoints [integration A (the source), partner agreement P] give one out info for P,
        /// which goes to SeparateOutgoingExternalAttachments.
        /// </summary>
        internal virtual IEnumerable<ULMessageOutInfo> FindOutInfo()
        {
            var messageOutInfo = new List<ULMessageOutInfo>();
            var endpoints = FindEndpoints();

            foreach (var endpoint in endpoints)
            {
                switch (endpoint.EndpointType)
                {
                    case enumEndpointType.Integration:
                        var endpointIntegration = (ULroutingEndpointIntegration)endpoint;
                        bool sendingToThisIntegration = endpointIntegration.Integration.IntegrationId == SourceAdapterInfo.InputEndpointId;
                        if (sendingToThisIntegration)
                        {
                            log.Log.Info("Detected the integration sending the message in the set of receivers. " +
                                "Removing it to prevent unintentional loop back.");
                        }
                        else
                        {
                            messageOutInfo.Add(GetIntegrationMessageInfo(endpointIntegration.Integration));
                        }
                        break;
                    case enumEndpointType.PartnerAgreement:
                        messageOutInfo.Add(GetPartnerMessageInfo((ULroutingEndpointPartnerAgreement)endpoint));
                        break;
                    default:
                        // Any endpoint type other than integration or partner agreement stops
                        // processing.
                        throw new ArgumentOutOfRangeException();
                }
            }

            // This covers both an empty routing result and a result whose only receiver was the
            // sending integration.
            if (messageOutInfo.Count == 0)
            {
                throw new Exception("Unable to find receiver of message, routing returned no partners.");
            }

            return messageOutInfo;
        }

        /// <summary>
        /// Postbox messages must carry a destination org; delivery goes to integrations of that org
        /// chosen by its routing.
        /// </summary>
        protected override void HandleMessageFromPostbox()
        {
            var destinationOrg = DestinationOrg;
            if (destinationOrg == null || destinationOrg.Org == null)
            {
                throw new Exception("Unable to find what integrations to deliver the message to. " +
                    "The destination organization of the message is unknown. (DestinationOrg == null).");
            }

            // The org routing may be null; FindIntegrations then falls back to the org's single
            // integration.
            ULrouting orgRouting = ConfigurationCache.GetOrgRouting(destinationOrg.Org.OrgId);

            var integrations = FindIntegrations(orgRouting, destinationOrg.Org);

            var integrationList = integrations.Select(e => e.Integration).ToList();

            if (integrationList.Count == 0)
            {
                throw new Exception("Unable to find an integration to deliver the message to.");
            }

            // The autocreate check runs only when exactly one integration was found. When it
            // consumes the message, CompletedProcessing(null) ends processing with no outgoing
            // messages, and FinishedIncomingProcessing is skipped.
            bool autocreateFenrerel = integrationList.Count == 1 && AutoCreateFenrerel(integrationList[0]);
            if (autocreateFenrerel)
            {
                CompletedProcessing(null);
                return;
            }

            // One out info per integration, each carrying its own integration and org satellites.
            var outInfos = integrationList.Select(GetIntegrationMessageInfo).ToList();

            FinishedIncomingProcessing(outInfos);

            foreach (var messageIds in OutgoingMessages)
            {
                SetReceiverName(messageIds);
            }
        }

        /// <summary>
        /// Returns the integrations of the recipient org that should get the message. Without
        /// routing, the org must have exactly one integration; zero or several integrations throw.
        /// With routing, the tree is walked and the result is then deduplicated.
        /// </summary>
        internal virtual IList<ULroutingEndpointIntegration> FindIntegrations(ULrouting routing, ULorgBase recipientOrg)
        {
            var endpoints = new List<ULroutingEndpointIntegration>();

            if (routing == null)
            {
                log.Log.Info(
                   String.Format(
                       "Organization ({0}) has no routing. This will only work if the organization has only one integration.", recipientOrg.Name));

                var integrationsFromOrg = ConfigurationCache.GetIntegrationsFromOrg(recipientOrg.OrgId);

                if (integrationsFromOrg.Count == 0)
                {
                    throw new Exception(
                        String.Format(
                            "Unable to deliver message. The organization ({0}) has no integrations.", recipientOrg.Name));
                }
                if (integrationsFromOrg.Count > 1)
                {
                    throw new Exception(
                        String.Format("Unable to deliver message. The organization ({0}) has no routing and more than one integration.", recipientOrg.Name));
                }
                
                log.Log.Info(
                        String.Format(
                            "Successfully routed the message to the integration ({0})", integrationsFromOrg[0].Name));

                // The no-routing path returns one endpoint and needs no duplicate removal.
                endpoints.Add(new ULroutingEndpointIntegration(integrationsFromOrg[0]));
                return endpoints;
            }

            FindIntegrationsInternal(routing, recipientOrg, endpoints);

            // Walking child routings can reach the same integration more than once, so duplicates
            // are removed before the list is returned.
            RemoveDuplicateEndpoints(endpoints);

            return endpoints;
        }

        /// <summary>
        /// Removes later-seen duplicates while walking from the end, so RemoveAt never shifts an
        /// index still to be visited, and the last occurrence of each id is the one kept. Example:
        /// [A, B, A] keeps A at index 2, keeps B, and drops the A at index 0, giving [B, A].
        /// Integration and partner ids use separate sets, so equal numbers across the two types are
        /// not duplicates. Any other element type throws.
        /// </summary>
        internal void RemoveDuplicateEndpoints(IList endpoints)
        {
            var integrationIdSet = new Lambda.Collections.Generic.Set<int>();
            var partnerIdSet = new Lambda.Collections.Generic.Set<int>();

            for (var i = endpoints.Count - 1; i >= 0; i--)
            {
                var endpointIntegration = endpoints[i] as ULroutingEndpointIntegration;
                if (endpointIntegration != null)
                {
                    if (endpointIntegration.Integration == null) { throw new Exception("Integration was null when looking at an ULroutingEndpointIntegration."); }

                    if (integrationIdSet.Contains(endpointIntegration.Integration.IntegrationId))
                    {
                        log.Log.Info(String.Format("Detected duplicate recipient for message. Discarding duplicate recipient integration ({0}).",
                               endpointIntegration.Integration.Name));
                        endpoints.RemoveAt(i);
                        continue;
                    }

                    integrationIdSet.Add(endpointIntegration.Integration.IntegrationId);
                }
                else
                {
                    // Partner endpoints are deduplicated by PartnerId, not by agreement id, so two
                    // agreements with the same partner leave one endpoint.
                    var endpointPartnerAgreement = endpoints[i] as ULroutingEndpointPartnerAgreement;
                    if (endpointPartnerAgreement != null)
                    {
                        if (endpointPartnerAgreement.Partner == null) { throw new Exception("Partner was null when looking at an ULroutingEndpointPartnerAgreement."); }

                        if (partnerIdSet.Contains(endpointPartnerAgreement.Partner.PartnerId))
                        {
                            log.Log.Info(String.Format("Detected duplicate recipient for message. Discarding duplicate recipient partner ({0}).",
                                endpointPartnerAgreement.Partner.Name));
                            endpoints.RemoveAt(i);
                            continue;
                        }

                        partnerIdSet.Add(endpointPartnerAgreement.Partner.PartnerId);
                        // The continue skips the unknown-type throw below once a partner endpoint
                        // has been handled.
                        continue;
                    }

                    throw new Exception(String.Format("Unknown endpoint type ({0}).", endpoints[i].GetType()));
                }
            }
        }

        internal void FindIntegrationsInternal(ULrouting routing, ULorgBase recipientOrg, List<ULroutingEndpointIntegration> endpoints)
        {
            // The ebXml service is compared without regard to case. When it matches, the
            // configured routing is replaced by Fenrerel routing. Because this method is called
            // again for every child routing, child routings are replaced as well.
            var isFenreRelsMessage = SourceEnvelopeEbXml != null && SourceEnvelopeEbXml.EnvelopeEbxml != null && String.Compare(SourceEnvelopeEbXml.EnvelopeEbxml.Service, "S-FENREREL", true) == 0;
            if (isFenreRelsMessage)
            {
                log.Log.Info("This is an FenreRel ebXml message. Overriding FindIntegrations routing " +
                    "to use FenreRel routing.");
                routing = new ULroutingFenreRel();
            }

            // The handler is chosen from the (possibly replaced) routing, and it receives this
            // process so it can inspect the message.
            IRoutingHandler routingHandler = RoutingHandler.GetRoutingHandler(routing, Backend);

            ULroutingNode nodeToSearch = routingHandler.FindIntegrationNode(this, Backend, log.Log);
            // The default node is used only when the handler found no node and EvaluateDefaultNode
            // accepts it. When routing was replaced above, this is the default node of the
            // Fenrerel routing.
            if (nodeToSearch == null && EvaluateDefaultNode<ULroutingEndpointIntegration>(routing.DefaultNode))
            {
                nodeToSearch = routing.DefaultNode;
            }

            // A null node makes the walk return at once, leaving the endpoint list unchanged.
            WalkNodeForIntegrations(nodeToSearch, recipientOrg, endpoints);
        }

        /// <summary>
        /// Adds this node's integrations that belong to the recipient org, then recurses through
        /// FindIntegrationsInternal into any child routing. Each nesting level adds its
        /// integrations to the same list, so the final list follows walk order.
        /// </summary>
        protected void WalkNodeForIntegrations(ULroutingNode node, ULorgBase recipientOrg, List<ULroutingEndpointIntegration> endpoints)
        {
            if (node == null)
            {
                return;
            }

            List<ULroutingEndpointIntegration> integrations = GetIntegrationEndpoints(node.Endpoints, recipientOrg);
            if (integrations.Count > 0)
            {
                log.Log.Info(String.Format("Found ({0}) integration endpoints under this node belonging to organization ({1}), " +
                            "adding them to the result set.",
                            integrations.Count,
                            recipientOrg.Name));
            }

            foreach (ULroutingEndpointIntegration integration in integrations)
            {
                endpoints.Add(integration);
                log.Log.Info(String.Format("Added integration ({0}) to the result set", integration.Integration.Name));
            }

            // The recursion goes back through FindIntegrationsInternal, so each child routing gets
            // its own handler, node search and default-node check.
            if (node.ChildRouting != null)
            {
                log.Log.Info(String.Format("Found a child routing of type ({0}) under this node, continuing by walking the child routing.", node.ChildRouting.RoutingType));
                FindIntegrationsInternal(node.ChildRouting, recipientOrg, endpoints);
            }
            log.Log.Info("Completed walk of this node. Returning result set of size (" + endpoints.Count + ").");
        }

        /// <summary>
        /// Keeps only integration endpoints whose integration belongs to the recipient org; OfType
        /// drops partner agreement endpoints. The loop runs backwards so RemoveAt does not skip
        /// elements.
        /// </summary>
        internal List<ULroutingEndpointIntegration> GetIntegrationEndpoints(IList<ULroutingEndpoint> endpoints, ULorgBase recipientOrg)
        {
            var integrations = endpoints.OfType<ULroutingEndpointIntegration>().ToList();

            for (var i = integrations.Count - 1; i >= 0; i--)
            {
                var integration = integrations[i];
                if (integration.Integration.OrgId != recipientOrg.OrgId)
                {
                    log.Log.Warn(String.Format("Removing integration ({0}) from the result set. The integration belongs to the wrong organization. " +
                        "Expected organization ({1}). Actual organization ({2}).",
                        integration.Integration.Name, 
                        recipientOrg.Name,
                        integration.Integration.OrgName));

                    integrations.RemoveAt(i);
                }
            }

            return integrations;
        }

        /// <summary>
        /// Builds an out info with two satellites, the receiving integration and the org that owns
        /// it, for direct delivery. The org is looked up in the cache by the integration's OrgId,
        /// and an org missing from the cache throws.
        /// </summary>
        internal ULMessageOutInfo GetIntegrationMessageInfo(ULintegration recipientIntegration)
        {
            var messageInfoSatellites = new List<ULMessageInfoSatellite>();

            var integrationSatellite = new ULMessageInfoIntegration(enumMessageInfoSatelliteType.Integration)
            {
                Integration = recipientIntegration
            };

            messageInfoSatellites.Add(integrationSatellite);

            var orgSatellite = new ULMessageInfoOrg(enumMessageInfoSatelliteType.Org)
            {
                Org = ConfigurationCache.GetOrg(recipientIntegration.OrgId)
            };

            if (orgSatellite.Org == null)
            {
                throw new Exception(String.Format("Unable to find the organization owning integration ({0}). Looking for org id ({1}).", recipientIntegration.Name, recipientIntegration.OrgId));
            }
            
            messageInfoSatellites.Add(orgSatellite);

            var messageOutInfo = new ULMessageOutInfo
            {
                Satellites = messageInfoSatellites,
                NextProcessStage = enumProcessStage.DeliverToDestinationIntegration,
            };
            
            return messageOutInfo;
        }

        /// <summary>
        /// The source message detail is passed on only when it has a message type. Partner messages
        /// go to SeparateOutgoingExternalAttachments, not to direct delivery.
        /// </summary>
        internal virtual ULMessageOutInfo GetPartnerMessageInfo(ULroutingEndpointPartnerAgreement partnerAgreementEndpoint)
        {
            // The agreement and the partner are both fetched from the cache by the agreement id,
            // not taken from the endpoint.
            var partnerAgreementId = partnerAgreementEndpoint.PartnerAgreement.PartnerAgreementId;

            var messageInfoSatellite = new ULMessageInfoPartner(enumMessageInfoSatelliteType.Partner)
            {
                PartnerAgreement = ConfigurationCache.GetPartnerAgreement(partnerAgreementId),
                Partner = ConfigurationCache.GetPartnerFromPartnerAgreementId(partnerAgreementId)
            };

            var messageInfoSatellites = new List<ULMessageInfoSatellite>
                                            {
                                                messageInfoSatellite,
                                            };

            if (SourceMessageDetail != null && !String.IsNullOrEmpty(SourceMessageDetail.MessageType))
            {
                messageInfoSatellites.Add(SourceMessageDetail);
            }

            var messageOutInfo = new ULMessageOutInfo
            {
                Satellites = messageInfoSatellites,
                NextProcessStage = enumProcessStage.SeparateOutgoingExternalAttachments
            };

            return messageOutInfo;
        }

        /// <summary>
        /// Loads an outgoing message by id and names its receiver from its satellites. Exactly one
        /// of the integration and partner satellites must be set; both set or neither set throws.
        /// </summary>
        private void SetReceiverName(int messageId)
        {
            var rMessageLeaf = Backend.getMessageLeafById(messageId);
            if (rMessageLeaf == null)
            {
                throw new Exception(String.Format("Unable to get outgoing message leaf, message id ({0}).", messageId));
            }

            var outgoingMessage = new MessageLeafWrapper(rMessageLeaf);
            var integrationSatellite = outgoingMessage.DestinationIntegration;
            var partnerSatellite = outgoingMessage.DestinationPartner;

            if (integrationSatellite != null && partnerSatellite != null)
            {
                throw new Exception(
                    String.Format(
                        "Both integration and partner satellites are set for the outgoing message. " +
                        "This is an invalid state. Outgoing message id ({0}).",
                        messageId));
            }

            if (integrationSatellite != null)
            {
                SetIntegrationReceiver(messageId, integrationSatellite);
                return;
            }

            if (partnerSatellite != null)
            {
                SetPartnerReceiver(messageId, partnerSatellite);
                return;
            }
            
            throw
                new Exception(
                    String.Format(
                        "Both integration and partner satellites were null for the outgoing message. " +
                        "This is an invalid state. Outgoing message id ({0}).",
                        messageId));
        }

        /// <summary>
        /// Names the receiver as "org (integration)". Both the integration and its org are looked
        /// up in the cache by id, and a lookup that returns nothing throws.
        /// </summary>
        internal void SetIntegrationReceiver(int messageId, ULMessageInfoIntegration integrationSatellite)
        {
            if (integrationSatellite == null)
            {
                throw
                    new Exception(
                        String.Format(
                            "Unable to set receiver of message, the integration satellite " +
                            "of the outgoing message was null. Outgoing message id ({0}).",
                            messageId));
            }

            // Make sure we have reloaded all integrationIdents so that we aren't sending a part that misses a fenrerel id to itself
            ULintegrationBase integrationBase = integrationSatellite.Integration;
            ULintegration integration = ConfigurationCache.GetIntegration(integrationBase.IntegrationId);
            if (integration == null)
            {
                throw new Exception(
                    String.Format(
                        "Unable to set receiver of message, no integration with integration id ({0}) is available in the loaded configuration. " +
                        "Outgoing message id ({1}).",
                        integrationBase.IntegrationId,
                        messageId));
            }

            ULorg org = ConfigurationCache.GetOrg(integration.OrgId);
            if (org == null)
            {
                throw new Exception(
                    String.Format(
                        "Unable to set receiver of message, no organization with org id ({0}) is available in the loaded configuration. " +
                        "Outgoing message id ({1}).",
                        integration.OrgId,
                        messageId));

            }

            // Example: org "North" with integration "Main" gives the receiver name "North (Main)".
            string recipientName = org.Name + " (" + integration.Name + ")";
            log.Log.Info(String.Format("Setting the receiver of the outgoing message to the integration to ({0}).", recipientName));
            Backend.setMessageReceiverName(messageId, recipientName);
        }

        /// <summary>
        /// A partner receiver is named by the partner name alone, with no org part.
        /// </summary>
        private void SetPartnerReceiver(int messageId, ULMessageInfoPartner pSatellite)
        {
            if (pSatellite == null)
            {
                throw
                    new Exception(
                        String.Format(
                            "Unable to set receiver of message, the partner satellite " +
                            "of the outgoing message was null. Outgoing message id ({0}).", messageId));
            }

            var partner = pSatellite.Partner;
            if (partner == null)
            {
                 throw
                    new Exception(
                        String.Format(
                            "Unable to set receiver of message, " +
                            "no partner is available on the partner satellite. Outgoing message id ({0}).", messageId));
            }

            string recipientName = partner.Name;
            log.Log.Info(String.Format("Setting the receiver of the outgoing message to ({0}).", recipientName));
            Backend.setMessageReceiverName(messageId, recipientName);
        }

        /// <summary>
        /// A true result means the message is consumed here and no outgoing messages are created.
        /// This covers both the case where the user id is stored and the cases where the request is
        /// discarded. False lets normal delivery go on, and any exception thrown inside also yields
        /// false. It acts only when the message type is a Fenrerel type, there is no convenience
        /// class, the body is "general" and the request text is "AUTOCREATE FENREREL".
        /// </summary>
        private bool AutoCreateFenrerel(ULintegrationBase destinationIntegration)
        {
            try
            {
                // The message type is checked first, so non-Fenrerel messages return false before
                // the stored message is parsed.
                bool isFenrerelMessageType = FenrerelHandler.IsFenrerelMessageType(Message.SatSourceMessageDetail.MessageType);
                if (!isFenrerelMessageType)
                {
                    return false;
                }

                // The handler is built from the message as stored in the MessageBackup stage.
                var fenrerelHandler = new FenrerelHandler(((ULMessageStore)Message.GetMessageParts(enumMessageStage.MessageBackup)).Message, true);
                var convenienceClass = fenrerelHandler.GetConvenienceClass();
                if (convenienceClass != null)
                {
                    return false;
                }

                string type, body;
                fenrerelHandler.GetBodyType(out type, out body);
                if (body != "general")
                {
                    return false;
                }

                string mimeType, test;
                fenrerelHandler.GetMessageRequestBody(out mimeType, out test);
                if (test != "AUTOCREATE FENREREL")
                {
                    return false;
                }

                // The first check uses the integration object that was passed in. The second check
                // uses a copy reloaded from the backend. Either one finding MAUSERID discards the
                // message.
                bool identiyFound =
                    destinationIntegration.IntegrationIdents.Any(
                        integrationIdent => integrationIdent.TypeId == "MAUSERID");

                if (identiyFound)
                {
                    log.Log.Info("Identity message found, but user id was already set, discarding message.");
                    return true;
                }

                // Make sure that we have refreshed this one in a multi application enviroment
                ULintegration integration = Backend.getIntegrations().FirstOrDefault(a => a.IntegrationId == destinationIntegration.IntegrationId);
                if (integration == null)
                {
                    log.Log.Info("Identity message found, but could not find integration, discarding message.");
                    return true;
                }

                // Re-checks on the reloaded integration, which may already hold a MAUSERID that
                // the passed-in object lacks.
                bool identityFound =
                    integration.IntegrationIdents.Any(
                        integrationIdent => integrationIdent.TypeId == "MAUSERID");

                if (identityFound)
                {
                    log.Log.Info("Identity message found, but user id was already set, discarding message.");
                    return true;
                }

                string userid, user, pass, mime, xml;
                // The out variable test is reused here; only userid is used afterwards.
                fenrerelHandler.GetReceiver(out userid, out user, out pass, out mime, out test, out xml);
                if (string.IsNullOrEmpty(userid))
                {
                    log.Log.Info("Identity message found, could not determine the id, discarding message.");
                    return true;
                }

                log.Log.Info("Setting identity of integration for fenrerel and stopping the message. MAUSERID=" + userid);
                var identity = new ULident
                {
                    TypeId = "MAUSERID",
                    Ident = userid
                };
                // The new ident is added to the reloaded integration, which is then stored, and
                // also to the passed-in object, so both copies show the id.
                integration.IntegrationIdents.Add(identity);
                Backend.storeIntegration(integration);
                destinationIntegration.IntegrationIdents.Add(identity);
                return true;
            }
            catch (Exception)
            {
                // Any failure while reading or storing turns into false, so the message goes on to
                // normal delivery.
                return false;
            }
        }

        #region Find receivers
        /// <summary>
        /// Receiver ids in the adapter metadata take precedence. Routing is used only when the
        /// metadata has no ids or its ids match nothing. Duplicate removal is applied only to the
        /// metadata result.
        /// </summary>
        internal virtual IList<ULroutingEndpoint> FindEndpoints()
        {
            var adapterInfo = SourceAdapterInfo;
            var routing = ConfigurationCache.GetIntegrationRouting(adapterInfo.InputEndpointId);

            List<ULroutingEndpoint> endpoints = null;

            if (adapterInfo != null)
            {
                var adapterMetaData = adapterInfo.MessageInfoAdapterMetadata;
                bool receiversAreSetInMetaData = adapterMetaData != null && adapterMetaData.Idents != null && adapterMetaData.Idents.Count != 0;
                if (receiversAreSetInMetaData)
                {
                    endpoints = FindEndpointsFromMetadata(adapterMetaData.Idents);
                }
            }

            // Example: metadata ids that match no partner and no integration give an empty list,
            // so routing is used instead.
            if (endpoints == null || !endpoints.Any())
            {
                endpoints = new List<ULroutingEndpoint>();
                FindReceiversInternal(routing, endpoints);
            }
            else
            {
                RemoveDuplicateEndpoints(endpoints);
            }

            return endpoints;
        }

        /// <summary>
        /// Picks a routing handler, finds the receiver node (or the default node), and walks it,
        /// adding endpoints to the shared list.
        /// </summary>
        internal virtual void FindReceiversInternal(ULrouting routing, List<ULroutingEndpoint> endpoints)
        {
            // Unlike the integration search, Fenrerel routing here is chosen from the source
            // message type, not from the ebXml service.
            bool isFenrerelMessage = SourceMessageDetail != null && FenrerelHandler.IsFenrerelMessageType(SourceMessageDetail.MessageType);
            if (isFenrerelMessage)
            {
                log.Log.Info("This is an FenreRel message. Overriding FindReceivers routing to use FenreRel routing.");
                routing = new ULroutingFenreRel();
            }

            IRoutingHandler routingHandler = RoutingHandler.GetRoutingHandler(routing, Backend);

            // This uses FindReceiverNode, not FindIntegrationNode as the integration search does.
            ULroutingNode nodeToSearch = routingHandler.FindReceiverNode(this, Backend, log.Log);
            if (nodeToSearch == null && EvaluateDefaultNode<ULroutingEndpoint>(routing.DefaultNode))
            {
                nodeToSearch = routing.DefaultNode;
            }

            WalkNodeForReceivers(nodeToSearch, endpoints);
        }

        /// <summary>
        /// Adds every endpoint of the node, unlike WalkNodeForIntegrations, which filters by org.
        /// An unknown endpoint type throws before it is added, but endpoints already added from
        /// this node stay in the list.
        /// </summary>
        internal void WalkNodeForReceivers(ULroutingNode node, List<ULroutingEndpoint> endpoints)
        {
            if (node == null)
            {
                return;
            }

            var nodeEndpoints = node.Endpoints;
            foreach (var endpoint in nodeEndpoints)
            {
                switch (endpoint.EndpointType)
                {
                    case enumEndpointType.Integration:
                        var integration = ((ULroutingEndpointIntegration) endpoint).Integration;
                        log.Log.Info(String.Format("Found integration endpoint under this node, adding integration with id ({0}), integration name ({1}).",
                            integration.IntegrationId, integration.Name));
                        break;
                    case enumEndpointType.PartnerAgreement:
                        var partnerAgreement = ((ULroutingEndpointPartnerAgreement)endpoint).PartnerAgreement;
                        var partner = ((ULroutingEndpointPartnerAgreement) endpoint).Partner;
                        log.Log.Info(String.Format("Found partner agreement endpoint under this node, adding partner agreement id ({0}), partner name ({1})",
                            partnerAgreement.PartnerAgreementId, partner.Name));
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                endpoints.Add(endpoint);
            }

            if (node.ChildRouting == null)
            {
                return;
            }

            log.Log.Info("Found child routing under this node, continuing by walking the child routing.");
            // Recursion goes back through FindReceiversInternal, so for a Fenrerel message every
            // child routing is replaced by Fenrerel routing as well.
            FindReceiversInternal(node.ChildRouting, endpoints);
        }

        /// <summary>
        /// Each metadata ident gets its own tree. The same tree is searched for partner agreements
        /// first and then for integrations. GetEndpoints clears matched root ids and removes
        /// matched children, so the integration pass only sees the parts that no partner matched.
        /// </summary>
        protected List<ULroutingEndpoint> FindEndpointsFromMetadata(ICollection<ULident> idents)
        {
            log.Log.Info(
                String.Format(
                    "Message contains receiver ids in the metadata on the adapter. Overriding FindReceivers routing " +
                    "using the ids in the metadata:\r\n{0}", 
                    new ULIdentTree(idents).GetIdLogList()));

            var endpoints = new List<ULroutingEndpoint>();

            var identTrees = idents.Select(id => new ULIdentTree(id));
            foreach (var identTree in identTrees)
            {
                endpoints.AddRange(GetEndpoints(identTree, enumEndpointType.PartnerAgreement, false));
                endpoints.AddRange(GetEndpoints(identTree, enumEndpointType.Integration, false));
            }

            if (endpoints.Count == 0)
            {
                log.Log.Info("Found no receivers matching the ids in the meta data. Routing failed.");
            }
            else
            {
                log.Log.Info(String.Format("Successfully found ({0}) receiver(s) from the meta data.", endpoints.Count));
            }

            return endpoints;
        }

        /// <summary>
        /// Matches the root ids and then each direct child; deeper levels are not visited. When the
        /// root matches, its Ids are set to null, and matched children are removed from the tree.
        /// The children loop runs backwards so RemoveAt is safe. The result holds at most one
        /// endpoint per matched part.
        /// </summary>
        public List<ULroutingEndpoint> GetEndpoints(ULIdentTree identTree, enumEndpointType endpointType, bool findSender)
        {
            var endpoints = new List<ULroutingEndpoint>();

            if (ULIdentTree.HasIds(identTree.Ids))
            {
                ULroutingEndpoint endpoint;
                if (endpointType == enumEndpointType.Integration)
                {
                    endpoint = GetIntegrationMatchingPayload(identTree.Ids);
                }
                else
                {
                    endpoint = GetPartnerAgreementMatchingPayload(identTree.Ids, findSender);
                }

                if (endpoint != null)
                {
                    endpoints.Add(endpoint);
                    identTree.Ids = null;
                }
            }

            if (identTree.Children != null)
            {
                for (int i = identTree.Children.Count - 1; i >= 0; i--)
                {
                    var childTree = identTree.Children[i];

                    ULroutingEndpoint endpoint;
                    if (endpointType == enumEndpointType.Integration)
                    {
                        endpoint = GetIntegrationMatchingPayload(childTree.Ids);
                    }
                    else
                    {
                        endpoint = GetPartnerAgreementMatchingPayload(childTree.Ids, findSender);
                    }

                    if (endpoint != null)
                    {
                        endpoints.Add(endpoint);
                        identTree.Children.RemoveAt(i);
                    }
                }
            }

            return endpoints;
        }
        
        /// <summary>
        /// Returns an endpoint for the first matching partner that has a usable agreement; matching
        /// partners without one are logged and skipped. findSender picks the sender agreement
        /// through RoutingHandler, and otherwise the recipient agreement is used.
        /// </summary>
        internal ULroutingEndpointPartnerAgreement GetPartnerAgreementMatchingPayload(List<ULident> idents, bool findSender)
        {
            if (idents == null || !ULIdentTree.HasIds(idents))
            {
                return null;
            }

            // The Where is lazy and is evaluated as the foreach runs, so the search stops at the
            // first partner with a usable agreement.
            var partners = ConfigurationCache.Partners.Where(p => ULIdentTree.IdsMatch(idents, p.PartnerIdents));

            foreach (var partner in partners)
            {
                log.Log.Info(String.Format("Found matching id on partner ({0})", partner.Name));

                var partnerAgreement = findSender ? RoutingHandler.GetSenderPartnerAgreement(partner, this, log.Log) : GetRecipientPartnerAgreement(partner);
                if (partnerAgreement != null)
                {
                    log.Log.Info(String.Format("Found a matching partner agreement, returning partner agreement of type ({0}), partner agreement id ({1}).",
                        partnerAgreement.AgreementType, partnerAgreement.PartnerAgreementId));

                    var endpoint = new ULroutingEndpointPartnerAgreement(partner, partnerAgreement);
                    return endpoint;
                }

                log.Log.Info(String.Format("Had to discard partner ({0}), partner id ({1}), because no valid partner agreement was found " +
                    "on that partner to handle the message.", partner.Name, partner.PartnerId));
            }

            log.Log.Info("Found no partners matching the ids.");
            return null;
        }

        /// <summary>
        /// The first integration whose idents match is returned. If none matches, the ids may name
        /// an org instead, and that org is used only when it is the single match and has exactly
        /// one integration.
        /// </summary>
        internal ULroutingEndpointIntegration GetIntegrationMatchingPayload(List<ULident> idents)
        {
            if (idents == null || !ULIdentTree.HasIds(idents))
            {
                return null;
            }

            log.Log.Info(String.Format("Going to search for an integration matching the following id(s):\r\n{0}", ULIdentTree.GetIdLogList(idents)));

            var integrations = ConfigurationCache.Integrations.Where(i => ULIdentTree.IdsMatch(idents, i.IntegrationIdents));

            foreach (var integration in integrations)
            {
                log.Log.Info(String.Format("Found matching id on integration ({0})", integration.Name));

                var endpoint = new ULroutingEndpointIntegration(integration);
                return endpoint;
            }

            log.Log.Info("Found no integration matching the ids. Will check if any of our organizations are a match.");

            // Find organization matching the id(s), if one exists use the integration defined on that organization.
            var organizationList = GetOrganizationsMatchingPayload(idents);
            if (organizationList.Count == 0)
            {
                log.Log.Info("Found no organizations matching the ids.");
                return null;
            }

            // Two or more matching orgs give no receiver, since no single org can be chosen.
            if (organizationList.Count > 1)
            {
                log.Log.Info("Found more than one organization matching the ids. Unable to determine which one should get the message.");
                return null;
            }

            var organization = organizationList[0];
            var integrations2 = ConfigurationCache.GetIntegrationsFromOrg(organization.OrgId);
            if (integrations2 == null || integrations2.Count == 0)
            {
                log.Log.Info(String.Format("Organization ({0}) has no integrations, unable to route message to that organization.", organization.Name));
                return null;
            }

            if (integrations2.Count > 1)
            {
                log.Log.Info(String.Format("Organization ({0}) has more than one integration, unable to determine what integration should get the message.",
                    organization.Name));
                return null;
            }

            var integration2 = integrations2[0];
            log.Log.Info(String.Format(
                "Organization ({0}) has one integration, assuming that the message should be delivered to this integration. " +
                "Delivering message to integration ({1}).", organization.Name, integration2.Name));

            return new ULroutingEndpointIntegration(integration2);
        }

        /// <summary>
        /// Chooses among the partner's agreements that belong to the sending org. One agreement is
        /// used directly. With several, exactly one must be IsDefaultOutgoing; example: three
        /// agreements with one default return that one, while zero or two defaults return null.
        /// Null is also returned when the partner has no agreements or the message has no source
        /// org.
        /// </summary>
        internal ULPartnerAgreement GetRecipientPartnerAgreement(ULpartner p)
        {
            log.Log.Info("Will try to determine what partner agreement to use.");
            if (p.PartnerAgreements.Count == 0)

            {
                log.Log.Info(String.Format("Unable to get partner agreement from partner ({0}), id ({1}). The partner has no partner agreements.", p.Name, p.PartnerId));
                return null;
            }

            var sourceOrg = SourceOrg;

            if (sourceOrg == null)
            {
                log.Log.Info(
                    String.Format(
                    "Unable to get partner agreement from partner ({0}), id ({1}). " +
                    "The message does not have an organization registered as the sender of the message.", p.Name, p.PartnerId));
                return null;
            }

            var org = sourceOrg.Org;

            log.Log.Info(
                String.Format(
                    "Detected organization sending the message to be ({0}). " +
                    "Will try to find a partner agreement between that organization and this partner.", org.Name));

            var usePa = p.PartnerAgreements.Where(pa => pa.OrgId == org.OrgId).ToList();

            if (usePa.Count == 1)
            {
                log.Log.Info(
                    String.Format(
                        "Found a matching partner agreement on this partner. Will use partner agreement id ({0}).",
                        usePa[0].PartnerAgreementId));
                return usePa[0];
            }

            if (usePa.Count > 1)
            {
                log.Log.Info(
                    String.Format(
                        "Found {0} agreements between organization ({1}), org id ({2}) and partner ({3}), partner id ({4}).",
                        usePa.Count,
                        org.Name,
                        org.OrgId,
                        p.Name,
                        p.PartnerId));

                var outPas = usePa.Where(agreement => agreement.IsDefaultOutgoing).ToList();
                if (outPas.Count == 0)
                {
                    log.Log.Info("There is no default agreement in list. Falling back to internal routing methods");
                    return null;
                }

                if (outPas.Count > 1)
                {
                    log.Log.Info("Too many default agreements in list. Falling back to internal routing methods");
                    return null;
                }

                // Single cannot throw here, because the count was checked to be exactly one.
                return outPas.Single();
            }

            log.Log.Info(
                String.Format(
                    "No partner agreement between organization ({0}), org id ({1}) and partner ({2}), partner id ({3}) found.",
                        org.Name,
                        org.OrgId,
                        p.Name,
                        p.PartnerId));
            return null;
        }

        /// <summary>
        /// Returns every org whose idents match, in cache order. An empty list means no ids were
        /// given or no org matched, and callers treat more than one as ambiguous.
        /// </summary>
        internal virtual List<ULorg> GetOrganizationsMatchingPayload(ICollection<ULident> idents)
        {
            var organizations = new List<ULorg>();
            if (idents == null || !ULIdentTree.HasIds(idents))
            {
                return organizations;
            }

            var matchingOrgs = ConfigurationCache.Orgs.Where(o => ULIdentTree.IdsMatch(idents, o.OrgIdents));

            foreach (var o in matchingOrgs)
            {
                log.Log.Info(String.Format("Found matching id on organization ({0})", o.Name));
                organizations.Add(o);
            }

            return organizations;
        }
        #endregion
    }
}
