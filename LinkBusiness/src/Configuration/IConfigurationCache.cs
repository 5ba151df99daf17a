/*
 * Declares lookups over cached configuration: orgs, partners, integrations, partner agreements and
 * routing. They are keyed by internal ids or by HER ids.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;




namespace Galbemex.Samhandling.Link.LinkBusiness.Configuration
{
    public interface IConfigurationCache
    {
        /// <summary>
        /// The only method here that writes to the cache: it inserts the partner or replaces the
        /// existing one.
        /// </summary>
        void AddOrUpdatePartner(ULpartner partner);

        IEnumerable<ULintegration> Integrations
        {
            get;
        }

        ULrouting GetOrgRouting(int orgId);

        List<ULintegration> GetIntegrationsFromOrg(int orgId);

        ULorg GetOrg(int orgId);
        

        ULPartnerAgreement GetPartnerAgreement(int id);
        /// <summary>
        /// The partner's HER id comes first, then the org's.
        /// </summary>
        bool ExistsAgreementForHerIds(int partnerHerId, int orgHerId);
        ULpartner GetPartnerFromPartnerAgreementId(int partnerAgreementId);
        ULpartner GetPartnerByHerId(int herId);
        ULintegration GetIntegration(int integrationId);
        ULrouting GetIntegrationRouting(int integrationId);
        List<ULpartner> Partners { get; }
        List<ULorg> Orgs { get; }
    }
}
