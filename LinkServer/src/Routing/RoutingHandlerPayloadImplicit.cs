namespace Galbemex.Samhandling.Link.LinkServer.Routing
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;

    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkServer.ServerCommon;
    using Galbemex.Samhandling.Link.LinkServer.ServerCore.Processes;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

    #region RoutingHandlerPayloadImplicit

    /// <summary>
    /// Routing handler for <see cref="enumRoutingType.PayloadImplicit"/> routing.
    /// </summary>
    public class RoutingHandlerPayloadImplicit : RoutingHandler, IRoutingHandler
    {
        #region Fields

        /// <summary>
        /// Partner and information agreement service.
        /// </summary>
        private readonly IPartnerAgreementService _partnerAgreementService;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets a reference to the partner and information agreement service.
        /// </summary>
        internal IPartnerAgreementService PartnerAgreementService
        {
            get { return this._partnerAgreementService; }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutingHandlerPayloadImplicit"/> class, using information from the provided routing.
        /// </summary>
        /// <param name="routing">
        /// Routing that controls the routing handler.
        /// </param>
        /// <param name="partnerAgreementService">
        /// Partner and information agreement service.
        /// </param>
        public RoutingHandlerPayloadImplicit(ULrouting routing, IPartnerAgreementService partnerAgreementService)
            : base(enumRoutingType.PayloadImplicit, routing)
        {
            if (partnerAgreementService == null)
            {
                throw new ArgumentNullException("partnerAgreementService");
            }

            this._partnerAgreementService = partnerAgreementService;
        }

        #endregion Constructor

        #region Methods of IRoutingHandler

        /// <summary>
        /// Finds the integration node.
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
        /// Routing endpoint, or null.
        /// </returns>
        public ULroutingNode FindIntegrationNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            // Each Find method deserializes the payload again on its own. A payload that is not a
            // KiTH message gives null here, so this handler yields no node.
            log.Info("Starting payload implicit routing, find integration node. Going to deserialize message.");
            IKithMessage kithMessage = message.DeserializeToKithMessage(log);
            if (kithMessage == null)
            {
                return null;
            }

            Tuple<ULIdentTree, List<ULIdentTree>> recipients = this.GetRecipientIds(kithMessage, log);
            // Only integration endpoints for the primary and copy receivers are looked up. An
            // empty result means no node is returned rather than an empty routing node.
            List<ULroutingEndpoint> endpoints = this.GetEndpoints(recipients, enumEndpointType.Integration, message, false, log);

            if (endpoints.Count != 0)
            {
                return new StaticEndpointRoutingNode(endpoints);
            }

            return null;
        }

        /// <summary>
        /// Finds the sender node.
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
        /// Routing endpoint, or null.
        /// </returns>
        public ULroutingNode FindSenderNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting payload implicit routing, find sender node. Going to deserialize message.");
            IKithMessage kithMessage = message.DeserializeToKithMessage(log);
            if (kithMessage == null)
            {
                return null;
            }

            ULIdentTree sender = this.GetSenderIds(kithMessage, log);
            // The sender is wrapped as the primary item with no copy list, so GetEndpoints treats
            // it like a single receiver. The true flag makes the message side match it as a
            // sender.
            List<ULroutingEndpoint> endpoints = this.GetEndpoints(new Tuple<ULIdentTree, List<ULIdentTree>>(sender, null), enumEndpointType.PartnerAgreement, message, true, log);
            
            if (endpoints.Count != 0)
            {
                return new StaticEndpointRoutingNode(endpoints);
            }

            return null;
        }

        /// <summary>
        /// Get sender info.
        /// </summary>
        /// <param name="kithMessage">Kith structured message.</param>
        /// <param name="log">Log instance.</param>
        /// <returns>Sender ids, or null.</returns>
        internal virtual ULIdentTree GetSenderIds(IKithMessage kithMessage, ILog log)
        {
            log.Info("Going to get the sender from the message payload.");
            OrgInst sender;
            // The sender is read through an out parameter and may come back null. That case is
            // passed on as a null tree instead of an error.
            kithMessage.SenderIds(out sender);

            ULIdentTree uSender = null;
            if (sender != null)
            {
                uSender = new ULIdentTree(sender);
            }

            // Check so the sender actually contains identifiers.
            if (uSender != null && !uSender.HasIds())
            {
                log.Warn("No sender was found in the message.");
                return uSender;
            }

            // A null sender reaches this line as well and is logged with an empty id list.
            log.Info(string.Format("Found sender:\r\n{0}", (uSender == null ? string.Empty : uSender.GetIdLogList())));

            return uSender;
        }

        /// <summary>
        /// Finds the receiver node.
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
        /// Routing endpoint, or null.
        /// </returns>
        public ULroutingNode FindReceiverNode(IMessageLeafWrapper message, IBusinessLayer backend, ILog log)
        {
            log.Info("Starting payload implicit routing, find receiver node. Going to deserialize message.");
            IKithMessage kithMessage = message.DeserializeToKithMessage(log);
            if (kithMessage == null)
            {
                log.Info("Unable to deserialize message. Message is not a KiTH message. Unable to find routing node.");
                return null;
            }

            Tuple<ULIdentTree, List<ULIdentTree>> recipients = this.GetRecipientIds(kithMessage, log);
            // Partner agreement endpoints come first and integration endpoints follow, so an
            // existing mapping always wins over creating a partner.
            List<ULroutingEndpoint> endpoints = this.GetPartnerAndIntegrationEndpoints(recipients, message, log);

            if (endpoints.Any())
            {
                return new StaticEndpointRoutingNode(endpoints);
            }

            // Unknown receiver partner - not already mapped org
            ObservableCollection<ULintegration> lstIntegrations = null;
            if (message.SourceIntegration != null && message.SourceIntegration.Integration != null)
            {
                // The integration list is loaded only when the message names a source integration.
                // Otherwise it stays null and the next check stops here.
                lstIntegrations = backend.getIntegrations();
            }

            if (lstIntegrations == null)
            {
                log.Info("Autocreate partner stopped: Message has no info of integration.");
                return null;
            }

            // The message's integration is matched to the configured one by IntegrationId, so the
            // CreatePartnerByOutgoing flag comes from configuration, not from the message copy.
            var integration = lstIntegrations.Where((integr, i) => message.SourceIntegration.Integration.IntegrationId == integr.IntegrationId).FirstOrDefault();

            if (integration == null)
            {
                log.Info("Autocreate partner stopped: Message has no mapping of integration.");
                return null;
            }
            
            if (!integration.CreatePartnerByOutgoing)
            {
                log.Info("Autocreate partner stopped: OSEAN is not enabled for this integration");
                return null;
            }

            // HER-ID=*, use integration HER-ID  
            var src = message.SourceOrg.Org.OrgIdents.FirstOrDefault(id => id.TypeId == "HER");
            // A "*" HER-ID on the source organization stands for the integration's own HER-ID. If
            // the integration has none, src becomes null and the parse check fails.
            if (src != null && src.Ident == "*")
            {
                log.Info("Org HER-ID='*', using HER-ID from integration");
                src = integration.IntegrationIdents.FirstOrDefault(i => i.TypeId == "HER");
            }

            int integratorHerId; 

            // The HER-ID must parse as an int, for example "12345". A missing or non-numeric value
            // falls through to the error log and a null result.
            if( src != null && int.TryParse(src.Ident, out integratorHerId))
            {
                var existingPartners = backend.getPartners();
                log.Info("Autocreate partner: herid=" + integratorHerId + ", src=" + message.SourceOrg.Org);
                // The return value is ignored. Whether anything was created is judged only by the
                // endpoint lookup that follows.
                this.FetchAndSavePartnerEndpointsFromService(recipients, integratorHerId, message.SourceOrg.Org, existingPartners, log);
                // The lookup is repeated for partner agreements only, picking up what the address
                // register just stored. Integration endpoints are not retried.
                endpoints = this.GetEndpoints(recipients, enumEndpointType.PartnerAgreement, message, false, log);
                if (!endpoints.Any())
                {
                    return null;
                }

                return new StaticEndpointRoutingNode(endpoints);
            }

            log.Error("Can't parse HER-ID:" + (src != null ?  src.Ident:  "null"));

            return null;
        }

        /// <summary>
        /// Get primary and copy receivers.
        /// </summary>
        /// <param name="kithMessage">Kith structured message.</param>
        /// <param name="log">Log instance.</param>
        /// <returns>Primary and copy receiver ids, or null.</returns>
        internal virtual Tuple<ULIdentTree, List<ULIdentTree>> GetRecipientIds(IKithMessage kithMessage, ILog log)
        {
            log.Info("Going to get the receiver from the message payload.");

            OrgInst primaryReceiver;
            List<OrgInst> otherReceivers;
            // Both receivers come back through out parameters, and either may be null.
            kithMessage.RecipientIds(out primaryReceiver, out otherReceivers);

            ULIdentTree primary = null;
            if (primaryReceiver != null)
            {
                primary = new ULIdentTree(primaryReceiver);
            }

            List<ULIdentTree> copyRecipients = null;
            // An empty copy list is normalized to null, so Item2 is either null or non-empty.
            if (otherReceivers != null && otherReceivers.Count != 0)
            {
                copyRecipients = otherReceivers.Select(inst => new ULIdentTree(inst)).ToList();
            }

            if (primary != null && primary.HasIds())
            {
                log.Info(string.Format("Found primary recipient:\r\n{0}", primary.GetIdLogList()));
            }
            else
            {
                log.Info("No primary recipient ids found in the message.");
            }

            // This early return only skips the copy-recipient logging. Both paths return the same
            // tuple.
            bool hasNoOtherReceivers = copyRecipients == null || copyRecipients.Count == 0;
            if (hasNoOtherReceivers)
            {
                return new Tuple<ULIdentTree, List<ULIdentTree>>(primary, copyRecipients);
            }

            // Copy recipients without ids are left out of the log only. They are still returned
            // and still looked up.
            IEnumerable<ULIdentTree> recipientsWithIds = copyRecipients.Where(otherRecipient => otherRecipient.HasIds());
            foreach (ULIdentTree copyRecipient in recipientsWithIds)
            {
                log.Info(string.Format("Found copy recipient:\r\n{0}", copyRecipient.GetIdLogList()));
            }

            return new Tuple<ULIdentTree, List<ULIdentTree>>(primary, copyRecipients);
        }

        /// <summary>
        /// Gets suitable non-integration endpoints.
        /// </summary>
        /// <param name="recipients">
        /// Receivers.
        /// </param>
        /// <param name="message">
        /// Message to route.
        /// </param>
        /// <param name="log">
        /// Log reference.
        /// </param>
        /// <returns>
        /// List of matching endpoints.
        /// </returns>
        internal virtual List<ULroutingEndpoint> GetPartnerAndIntegrationEndpoints(Tuple<ULIdentTree, List<ULIdentTree>> recipients, IMessageLeafWrapper message, ILog log)
        {
            // The order of this array sets the order of the endpoints: all partner agreements,
            // then all integrations.
            return new[]
                       {
                           enumEndpointType.PartnerAgreement,
                           enumEndpointType.Integration
                       }.SelectMany(endpointType => this.GetEndpoints(recipients, endpointType, message, false, log)).ToList();
        }

        /// <summary>
        /// Try to find endpoints in address register and store in database.
        /// </summary>
        /// <param name="recipients">
        /// Receiving organizations.
        /// </param>
        /// <param name="orgHerId">
        /// The ID of the organization sending the message.
        /// </param>
        /// <param name="sourceOrg">
        /// Source organization.
        /// </param>
        /// <param name="existingPartners">
        /// List of existing partners.
        /// </param>
        /// <param name="log">
        /// Log reference.
        /// </param>
        /// <returns>
        /// True: Found endpoints. False: No endpoints found.
        /// </returns>
        internal virtual bool FetchAndSavePartnerEndpointsFromService(Tuple<ULIdentTree, List<ULIdentTree>> recipients, int orgHerId, ULorgBase sourceOrg, ObservableCollection<ULpartner> existingPartners, ILog log)
        {
            log.Info("FetchAndSavePartnerEndpointsFromService: 1");
            // A null tuple is rejected here, but a tuple with both items null reaches MergeTrees.
            if (recipients==null) 
            {
                log.Info("FetchAndSavePartnerEndpointsFromService: return no recipients");
                return false;
            }
            List<ULIdentTree> trees = UIdentTreeTuple.MergeTrees(recipients);

            if (!trees.Any())
            {
                log.Info("FetchAndSavePartnerEndpointsFromService: return no endpoint items");
                return false;
            }

            // HER-IDs are collected from all receiver trees and de-duplicated, so a partner named
            // as both primary and copy receiver is saved once.
            List<int> herIds = trees.SelectMany(identTree => identTree.FlattenIdents())
                .GetHerIds().Distinct().ToList();

            bool result = false;
            foreach (int partnerHerId in herIds)
            {
                string partnerHerStr = partnerHerId.ToString(CultureInfo.InvariantCulture);
                log.Info("FetchAndSavePartnerEndpointsFromService:partnerHerId=" + partnerHerId);
                // The existing partner is matched on a HER ident equal to the invariant-culture
                // number string. The text must equal the formatted int exactly, so a stored value
                // with leading zeros would not match.
                ULpartner existingPartner = existingPartners.FirstOrDefault(delegate(ULpartner partnerItem) { return partnerItem.PartnerIdents.Any(id => id.TypeId == "HER" && id.Ident == partnerHerStr); });
                log.Info("SavePartnerDataFromAddressRegister:partnerHerId=" + partnerHerId);
                // One failed save does not stop the loop. The result is true as soon as any
                // agreement was saved.
                ULroutingEndpointPartnerAgreement agreement = this.PartnerAgreementService.SavePartnerDataFromAddressRegister(partnerHerId, orgHerId, sourceOrg, existingPartner, enumPartnerCreationType.OutgoingMessage);

                if (agreement != null)
                {
                    log.Info("FetchAndSavePartnerEndpointsFromService: OK");
                    result = true;
                }
                else
                {
                    log.Info("FetchAndSavePartnerEndpointsFromService: partner agreement==null");
                }
                    
            }

            return result;
        }

        /// <summary>
        /// Gets matching endpoints for routing.
        /// </summary>
        /// <param name="recipients">
        /// Receivers.
        /// </param>
        /// <param name="endpointType">
        /// Wanted endpoint type.
        /// </param>
        /// <param name="message">
        /// Message to route.
        /// </param>
        /// <param name="findSender">
        /// True: look for a sender. False: look for a receiver.
        /// </param>
        /// <param name="log">
        /// Log reference.
        /// </param>
        /// <returns>
        /// List of relevant endpoints. Can be empty.
        /// </returns>
        internal virtual List<ULroutingEndpoint> GetEndpoints(Tuple<ULIdentTree, List<ULIdentTree>> recipients, enumEndpointType endpointType, IMessageLeafWrapper message, bool findSender, ILog log)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }

            // The lookup itself is delegated to the message, so every message routed here must
            // implement this interface or the call throws.
            var messageCopy = message as IProcessFindReceiversAndSplitMessage;
            if (messageCopy == null)
            {
                throw new ArgumentException("Message must implement interface IProcessFindReceiversAndSplitMessage.", "message");
            }

            List<ULroutingEndpoint> endpointsList = new List<ULroutingEndpoint>();
            
            // The primary receiver's endpoints come first, then each copy receiver's in list
            // order. Duplicates across receivers are not removed.
            if (recipients.Item1 != null)
            {
                endpointsList.AddRange(messageCopy.GetEndpoints(recipients.Item1, endpointType, findSender));
            }

            if (recipients.Item2 != null)
            {
                foreach (var otherRecipient in recipients.Item2)
                {
                    endpointsList.AddRange(messageCopy.GetEndpoints(otherRecipient, endpointType, findSender));
                }
            }

            return endpointsList;
        }
        #endregion Methods of IRoutingHandler
    }
    #endregion RoutingHandlerPayloadImplicit
}
