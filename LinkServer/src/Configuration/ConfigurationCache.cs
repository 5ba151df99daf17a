using System;
using System.Collections.Generic;
using System.Linq;

using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Configuration;
using Galbemex.Samhandling.Link.LinkServer.ServerCommon;

namespace Galbemex.Samhandling.Link.LinkServer.Configuration
{
    /// <summary>
    /// Access to and maintenance of the Link configuration. Provides read access by delegating to the 
    /// entities that hold the read-performance-optimized configuration data. Provides write access by 
    /// holding an exclusive lock while updating the loaded configuration data.
    /// <para />
    /// Read methods delegate to the corresponding static method in LoadedConfiguration.
    /// <para />
    /// Provides helper methods to facilitate maintenance of the loaded configuration.
    /// </summary>
    public class ConfigurationCache : IConfigurationCache
    {
        /// <summary>
        /// The lock is static, so every ConfigurationCache instance serialises partner updates
        /// against the one shared loaded container.
        /// </summary>
        private static readonly object AddOrUpdatePartnerLock = new object();

        /// <summary>
        /// Adds the specified partner or updates it if a partner with the specified id already exists.
        /// </summary>
        /// <param name="partner">The partner to add/update.</param>
        /// <exception cref="ArgumentNullException">The specified <paramref name="partner"/> is null.</exception>
        public void AddOrUpdatePartner(ULpartner partner)
        {
            if (partner == null)
            {
                throw new ArgumentNullException("partner");
            }

            lock (AddOrUpdatePartnerLock)
            {
                var container = LoadedConfiguration.LoadedContainer;

                // Matching is by PartnerId only; an incoming partner with the same id replaces the
                // stored instance rather than merging with it.
                var index = container.partners.FindIndex(p => p.PartnerId == partner.PartnerId);

                if (index != -1)
                {
                    container.partners[index] = partner;
                }
                else
                {
                    container.partners.Add(partner);
                }

                // The map is written even when the list entry was replaced, so the list and the
                // map hold the same instance afterwards.
                container.partnerMap[partner.PartnerId] = partner;

                /*
                 * 1. All affected orgs need the existing partner agreements list updated with the new partner agreement.
                 * 2. Affected orgs for the new partner agreement need to add the new partner agreement.
                 */
                partner.PartnerAgreements.ToList().ForEach(a => AddOrUpdatePartnerAgreement(partner, a));
            }
        }

        /// <summary>
        /// Adds the specified partner agreement or updates it if a partner agreement with the specified id already exists.
        /// </summary>
        /// <param name="partner">The sending partner.</param>
        /// <param name="partnerAgreement">The partner agreement to add/update.</param>
        internal /* internal for testing */ virtual void AddOrUpdatePartnerAgreement(ULpartner partner, ULPartnerAgreement partnerAgreement)
        {
            if (partner == null)
            {
                throw new ArgumentNullException("partner");
            }
            if (partnerAgreement == null)
            {
                throw new ArgumentNullException("partnerAgreement");
            }

            var container = LoadedConfiguration.LoadedContainer;

            var key = partnerAgreement.PartnerAgreementId;
            // Both maps are keyed by agreement id and overwritten in place, so repeating the same
            // agreement leaves one entry in each.
            container.partnerAgreementIdToPartner[key] = partner;
            container.partnerAgreementMap[key] = partnerAgreement;

            // The org list is updated in place; an agreement that moved to another org stays
            // listed under its previous org as well.
            AddToOrUpdateOrgToPartnerAgreementsMap(partnerAgreement);
            
            AddOrUpdateCpaIdToPartnerAgreementMap(partnerAgreement);
        }

        internal /* internal for testing */ virtual void AddToOrUpdateOrgToPartnerAgreementsMap(ULPartnerAgreement partnerAgreement)
        {
            if (partnerAgreement == null)
            {
                throw new ArgumentNullException("partnerAgreement");
            }

            var container = LoadedConfiguration.LoadedContainer;

            var orgIdToPartnerAgreementsMap = container.orgToPartnerAgreementsMap;

            // Creates the list on first use so the lookup below never fails for an org seen for
            // the first time.
            if (!orgIdToPartnerAgreementsMap.ContainsKey(partnerAgreement.OrgId))
            {
                orgIdToPartnerAgreementsMap[partnerAgreement.OrgId] = new List<ULPartnerAgreement>();
            }

            var partnerAgreements = orgIdToPartnerAgreementsMap[partnerAgreement.OrgId];

            // Replacing by index keeps the agreement's position in the org's list stable across
            // updates.
            var index = partnerAgreements.FindIndex(p => p.PartnerAgreementId == partnerAgreement.PartnerAgreementId);

            if (index == -1)
            {
                partnerAgreements.Add(partnerAgreement);
            }
            else
            {
                partnerAgreements[index] = partnerAgreement;
            }
        }

        internal /* internal for testing */ virtual void AddOrUpdateCpaIdToPartnerAgreementMap(ULPartnerAgreement partnerAgreement)
        {
            if (partnerAgreement == null)
            {
                throw new ArgumentNullException("partnerAgreement");
            }

            var partnerAgreementEbxml = partnerAgreement as ULPartnerAgreementEbxml;

            // Only ebXML agreements with a CpaId get an entry; other agreement types and a null
            // CpaId are skipped without error.
            var isValidEbxml = partnerAgreementEbxml != null
                && partnerAgreementEbxml.AgreementType == enumAgreementType.ebXML
                && partnerAgreementEbxml.CpaId != null;

            if (isValidEbxml)
            {
                // Keys are lower-cased, so lookups must lower-case the CpaId as well; ids
                // differing only in case share one entry and the last one written wins.
                var cpaId = partnerAgreementEbxml.CpaId.ToLower();
                var container = LoadedConfiguration.LoadedContainer;
                container.cpaIdToPartnerAgreement[cpaId] = partnerAgreementEbxml;
            }
        }

        #region Read methods.
        /// <summary>
        /// Gets an <see cref="IEnumerable{ULintegration}"/> providing read access to all loaded integrations.
        /// </summary>
        public IEnumerable<ULintegration> Integrations
        {
            get { return LoadedConfiguration.Integrations; }
        }

        public ULrouting GetOrgRouting(int orgId) { return LoadedConfiguration.GetOrgRouting(orgId); }

        public List<ULintegration> GetIntegrationsFromOrg(int orgId) { return LoadedConfiguration.GetIntegrationsFromOrg(orgId); }

        public ULorg GetOrg(int orgId) { return LoadedConfiguration.GetOrg(orgId); }

        public ULPartnerAgreement GetPartnerAgreement(int id)
        {
            return LoadedConfiguration.GetPartnerAgreement(id);
        }

        public ULpartner GetPartnerFromPartnerAgreementId(int partnerAgreementId)
        {
            return LoadedConfiguration.GetPartnerFromPartnerAgreementId(partnerAgreementId);
        }

        /// <summary>
        /// Scans the partner list rather than a map; partners or idents that are null are skipped,
        /// and the first partner in list order with a matching HER id is returned.
        /// </summary>
        public ULpartner GetPartnerByHerId(int herId)
        {
            lock (AddOrUpdatePartnerLock)
            {
                return LoadedConfiguration.LoadedContainer.partners
                    .Where(p => p != null
                                && p.PartnerIdents != null)
                    .FirstOrDefault(p => p.PartnerIdents.GetHerIds().Any(i => i == herId));
            }
        }

        public ULintegration GetIntegration(int integrationId)
        {
            return LoadedConfiguration.GetIntegration(integrationId);
        }

        public ULrouting GetIntegrationRouting(int integrationId)
        {
            return LoadedConfiguration.GetIntegrationRouting(integrationId);
        }

        public List<ULpartner> Partners { get { return LoadedConfiguration.Partners; } }
        public List<ULorg> Orgs { get { return LoadedConfiguration.Orgs; } }

        public bool ExistsAgreementForHerIds(int partnerHerId, int orgHerId)
        {
            // True only if an agreement exists for this partner and org HER id pair.
            lock (AddOrUpdatePartnerLock)
            {
                return LoadedConfiguration.GetPartnerAgreement(partnerHerId, orgHerId) != null;
            }
        }

        #endregion
    }
}
