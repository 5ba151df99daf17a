using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkServer.Routing;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
 
 
namespace Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes
    {
    public class ProcessFindSender : InProcessPartBase
        {
 
         
        public ProcessFindSender(IMessageLeaf messageLeaf, IBusinessLayer backend, LogOutputStringBuilder.Wrapper log)
            : base(enumProcessStage.FindSender, messageLeaf, backend, log)
            {
            }
 
 
        /// <summary>
        /// The message is from a postbox adapter.
        /// </summary>
        protected override void HandleMessageFromPostbox()
            {
            // A missing routing is treated as fatal, since without it neither sender nor receiver
            // can be found for the postbox.
            ULrouting routing = LoadedConfiguration.GetPostboxRouting(SourceAdapterInfo.InputEndpointId);
            if (routing == null)
                {
                throw new Exception(string.Format("Unable to find routing for postbox id ({0}). Was the postbox deleted?", SourceAdapterInfo.InputEndpointId));
                }
 
            ULroutingEndpointPartnerAgreement sender = FindSender(routing);
            if (sender == null)
                {
                throw new Exception("Unknown sender of message.");
                }

            // The agreement is looked up again in the loaded configuration by id, rather than
            // taken from the routing endpoint, so sender details come from the current
            // configuration. An id missing there fails the message.
            ULPartnerAgreement pagr = LoadedConfiguration.GetPartnerAgreement(sender.PartnerAgreement.PartnerAgreementId);
            if (pagr == null)
                {
                throw new Exception("PartnerAgreement was null. Unknown sender of message");
                }

            ULpartner partner = LoadedConfiguration.GetPartner(pagr.PartnerId);

            if (partner == null)
            {
                throw new Exception("Partner was null. Unknown sender of message");
            }

            // An empty partner name leaves the stored sender name unchanged, but the message still
            // proceeds.
            if (!String.IsNullOrEmpty(partner.Name))
                {
                log.Log.Info(string.Format("Setting the sender to ({0}).", partner.Name));
                Backend.setMessageSenderName(Message.MessageId, partner.Name);
                }

            // first attach the satellites we know up to this point.
            List<ULMessageInfoSatellite> satellites = new List<ULMessageInfoSatellite>();
            ULMessageInfoPartner infopartner = new ULMessageInfoPartner(enumMessageInfoSatelliteType.SourcePartner);
            infopartner.Partner = partner;
            infopartner.PartnerAgreement = pagr;
            satellites.Add(infopartner);
                // we now have the receiver. need to find out which org is associated with our configuration.
                ULorg receiver = LoadedConfiguration.GetOrg(pagr.OrgId);
                if (receiver == null)
                    {
                    throw new Exception(string.Format("Unable to get the organization refered to in the partner agreement. Partner agreement id ({0}), org id ({1}).", pagr.PartnerAgreementId, pagr.OrgId));
                    }

                if (!String.IsNullOrEmpty(receiver.Name))
                    {
                    log.Log.Info(string.Format("Setting the receiver to ({0}).", receiver.Name));
                    Backend.setMessageReceiverName(Message.MessageId, receiver.Name);
                    }

                ULMessageInfoOrg infoorg = new ULMessageInfoOrg(enumMessageInfoSatelliteType.Receiver);
                infoorg.Org = receiver;
                satellites.Add(infoorg);

                // we're done finding the sender.
                // route it on to verifying the sender.
                FinishedProcessing(satellites, null, enumProcessStage.VerifySender);
            }
 
 
        /// <summary>
        /// The message comes from an integration adapter.
        /// </summary>
        protected override void HandleMessageFromIntegration()
            {
            // in this case we can easily find the organization from the integration.
            // integrations are specific for each org asking for feedback.
            ULintegration integration = LoadedConfiguration.GetIntegration(SourceAdapterInfo.InputEndpointId);
            if (integration == null)
                {
                throw new Exception(string.Format("Unable to find the integartion where the message came from. Integration id ({0}).", SourceAdapterInfo.InputEndpointId));
                }

            ULorg org = LoadedConfiguration.GetOrg(integration.OrgId);
            if (org == null)
                {
                throw new Exception(string.Format("Unable to find the organization owning integration ({0}). Looking for orgId ({1}), orgName ({2}).", integration.Name, integration.OrgId, integration.OrgName));
                }
            log.Log.Info(string.Format("Owner of integration is the organization ({0}). This organization will be the sender of the message.", org.Name));
            // The sender name combines org and integration names, e.g. "Acme (Orders)", so two
            // integrations of one org can be told apart.
            string senderName = org.Name + " (" + integration.Name + ")";
            log.Log.Info(string.Format("Setting the sender to ({0}).", senderName));
            Backend.setMessageSenderName(Message.MessageId, senderName);

            // first attach the satellites we know up to this point.
            List<ULMessageInfoSatellite> satellites = new List<ULMessageInfoSatellite>();
            ULMessageInfoOrg infoorg = new ULMessageInfoOrg(enumMessageInfoSatelliteType.Sender);
            infoorg.Org = org;
            satellites.Add(infoorg);
            ULMessageInfoIntegration intinfo = new ULMessageInfoIntegration(enumMessageInfoSatelliteType.SenderIntegration);
            intinfo.Integration = integration;
            satellites.Add(intinfo);

            // ProcessRules is the default, and the steps below may override it in order. A
            // recognised message type always wins over the attachment route set just before it.
            enumProcessStage nextStage = enumProcessStage.ProcessRules;

            // check the attachment
            if (SourceAttachment != null)
                {
                log.Log.Info("Message has attachment processing enabled. Will route message to the attachment handling processes.");
                nextStage = enumProcessStage.ProcessAttachment;
                }

            if (SourceMessageDetail != null &&
                SourceMessageDetail.MessageType != null)
                {
                // Message types are matched case-insensitively through ToUpper. Unknown types keep
                // the stage chosen so far.
                switch (SourceMessageDetail.MessageType.ToUpper())
                {
                    case "SMSLINK":
                    {
                        nextStage = enumProcessStage.GenerateResponseAndFeedback;
                        break;
                    }
                    case "FENREREL SMS":
                    case "FENREREL_SMS":
                    {
                        // An integration without an SMS provider of its own hands a FenreRel SMS
                        // on to its partner (the messaging agent) by the rules.
                        if (integration.UseSMSProvider)
                            nextStage = enumProcessStage.GenerateSmsResponseAndFeedback;
                        break;
                    }
                default:
                    break;
                    }
                }

            // we're done finding the sender.
            // route it on to processing rules, based on the sender.
            FinishedProcessing(satellites, null, nextStage);
            }
 
 
        /// <summary>
        /// Find the sender from a routing, if any is found, and confirm sender info against internal configurations and catch unauthorized senders.
        /// </summary>
        /// <param name="routing">Routing to walk to find the sender.</param>
        /// <returns>The singular sender found, or null if not found.</returns>
        internal ULroutingEndpointPartnerAgreement FindSender(ULrouting routing)
            {
            if (SourceEnvelopeEbXml != null)
                {
                // if this is an ebxml message, we override the routing to use the cpaid.
                log.Log.Info("This is an ebxml message. Overriding FindSender routing to use CpaId.");
                // For an ebXML envelope the postbox routing is replaced by CPA-id routing, so the
                // routing passed in is ignored and its default node is no longer the fallback.
                routing = new ULroutingCpaId();
                }

            IRoutingHandler handler = RoutingHandler.GetRoutingHandler(routing, Backend);
            ULroutingNode node = handler.FindSenderNode(this, Backend, log.Log);
            if (node == null)
                {
                // When the handler finds no node, the routing's default node is used only if
                // EvaluateDefaultNode accepts it. Otherwise a null node goes on to
                // WalkNodeForSender, which returns null.
                bool retVal = EvaluateDefaultNode<ULroutingEndpointPartnerAgreement>(routing.DefaultNode);
                if (retVal == true)
                    {
                    node = routing.DefaultNode;
                    }
                }

            return WalkNodeForSender(node);
            }
 
 
        /// <summary>
        /// Walk the node and decide if there is a single sender endpoint in this node.
        /// At this point there is no security implications yet, since we do not verify the sender.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        internal ULroutingEndpointPartnerAgreement WalkNodeForSender(ULroutingNode node)
            {
            if (node == null)
                {
                return null;
                }

            // possibly more than one sender specified in the node, so find all of them
            List<ULroutingEndpointPartnerAgreement> endpoints = GetPartnerEndpoints(node.Endpoints);
            // Partner agreement endpoints take priority over a child routing. A node that has both
            // never walks its child routing.
            if (endpoints.Count > 0)
                {
                // multiple sender endpoints does not make sense, but to assume one sender, just take the first endpoint.
                ULroutingEndpointPartnerAgreement endpoint = endpoints[0];
                ULPartnerAgreement pagr = endpoint.PartnerAgreement;
                log.Log.Info(string.Format("Found partner agreement endpoint under this node, returning partner agreement with id ({0}) of type ({1})", pagr.PartnerAgreementId, pagr.AgreementType));
                return endpoint;
                }

            if (node.ChildRouting != null)
                {
                log.Log.Info("Found child routing under this node, continuing by walking the child routing.");
                // Recursion into the child routing re-enters FindSender, so an ebXML envelope
                // swaps every nested routing for CPA-id routing too. A routing whose child chain
                // loops back on itself never ends.
                ULroutingEndpointPartnerAgreement sender = FindSender(node.ChildRouting);
                return sender;
                }

            log.Log.Info("Node has no partner agreement endpoint or child routing. No partner agreement returned.");
            return null;
            }


        /// <summary>
        /// Get partner agreement endpoints for a certain node.
        /// </summary>
        /// <param name="endpoints"></param>
        /// <returns></returns>
        internal List<ULroutingEndpointPartnerAgreement> GetPartnerEndpoints(IList<ULroutingEndpoint> endpoints)
            {
            // Endpoints of other types are dropped, so an empty list means the node names no
            // partner. A null list throws rather than returning empty.
            return endpoints.OfType<ULroutingEndpointPartnerAgreement>().ToList();
            }

        }
    }
