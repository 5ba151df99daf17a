/*
 * Builds a routing node whose endpoints are fixed when it is constructed. The list constructor
 * first collapses duplicate endpoints in the caller's list and then copies the result into the
 * base class's Endpoints. The single-endpoint constructor adds its endpoint as given, with no
 * duplicate check.
 */
namespace Galbemex.Samhandling.Link.LinkServer.Routing {
    using System;
    using System.Collections.Generic;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;

    internal class StaticEndpointRoutingNode : ULroutingNode {

        public StaticEndpointRoutingNode(ULroutingEndpoint endpoint) {
            this.Endpoints.Add(endpoint);
        }

        public StaticEndpointRoutingNode(List<ULroutingEndpoint> endpoints) {
            // Runs before the copy and rewrites the passed list itself, so after construction the
            // caller's list is deduplicated and regrouped too.
            EliminateDuplicateEndpoints(endpoints);

            foreach (ULroutingEndpoint item in endpoints) {
                this.Endpoints.Add(item);
            }
        }

        public override enumRoutingType RoutingType {
            get {
                return enumRoutingType.StaticEndpoint;
            }
        }

        public override string DisplayContent {
            get {
                // Only the label changes with HasItems(); RoutingType stays StaticEndpoint either
                // way.
                if (HasItems())
                    return "Static endpoints";
                else
                    return "Static endpoints --> FAILED";
            }
        }

        /// <summary>
        /// Keeps the first endpoint seen for each IntegrationId and the first for each PartnerId,
        /// then refills the list with the integration endpoints followed by the partner endpoints.
        /// Example: [Integration 5, Partner 9, Integration 5, Partner 9 from another agreement]
        /// becomes [Integration 5, Partner 9]. Two agreement endpoints for the same partner count
        /// as duplicates because only PartnerId is compared.
        /// </summary>
        protected static void EliminateDuplicateEndpoints(List<ULroutingEndpoint> endpoints) {
            Dictionary<int, ULroutingEndpoint> endpointIntegrationDict = new Dictionary<int, ULroutingEndpoint>();
            Dictionary<int, ULroutingEndpoint> endpointPartnerDict = new Dictionary<int, ULroutingEndpoint>();

            foreach (ULroutingEndpoint routingEndpoint in endpoints) {
                //An endpoint points to either a Partner or an Integration.
                if (routingEndpoint is ULroutingEndpointIntegration) {
                    ULroutingEndpointIntegration endpointIntegration = (ULroutingEndpointIntegration)routingEndpoint;
                    if (!endpointIntegrationDict.ContainsKey(endpointIntegration.Integration.IntegrationId)) {
                        endpointIntegrationDict.Add(endpointIntegration.Integration.IntegrationId, endpointIntegration);
                    }
                }
                else if (routingEndpoint is ULroutingEndpointPartnerAgreement) {
                    ULroutingEndpointPartnerAgreement endpointPartner = (ULroutingEndpointPartnerAgreement)routingEndpoint;
                    if (!endpointPartnerDict.ContainsKey(endpointPartner.Partner.PartnerId)) {
                        endpointPartnerDict.Add(endpointPartner.Partner.PartnerId, endpointPartner);
                    }
                }
                else {
                    // An endpoint of any other kind aborts the whole call, and because the clear
                    // comes later, the caller's list is left as it was.
                    throw new System.Exception(String.Format("Unknown endpoint type ({0}).", routingEndpoint.GetType()));
                }
            }

            // The list is cleared and refilled in place, so the same list object the caller passed
            // in carries the result.
            endpoints.Clear();
            endpoints.AddRange(endpointIntegrationDict.Values);
            endpoints.AddRange(endpointPartnerDict.Values);
        }
    }
}
