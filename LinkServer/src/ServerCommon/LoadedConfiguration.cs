/*
 * Keeps an in-memory copy of the server's configuration (integrations, partners with their
 * agreements, postboxes, outservers, orgs, root certificates) in one shared Container, plus lookup
 * maps built while loading. Init clears everything, stamps the reload counter, then fills the
 * container through the Add methods in a fixed order. Each Add method appends to the flat list and
 * adds an id-keyed map entry, so a duplicate id throws from Dictionary.Add. Lookups read the
 * current container and return null for unknown keys, and the list properties hand out the
 * container's own lists, not copies. Replacing or clearing the container also drops the cached
 * X509 collection.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

using System.Globalization;
using System.Linq;

namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon
{
    public static class LoadedConfiguration
    {
        /// <summary>
        /// Serializable snapshot of all loaded configuration; assigning a new instance to
        /// LoadedContainer swaps the whole configuration at once.
        /// </summary>
        [Serializable]
        public class Container
        {
            public readonly List<ULintegration> integrations = new List<ULintegration>();

            public readonly Dictionary<int, ULintegration> integrationMap =
                new Dictionary<int, ULintegration>();

            /// <summary>
            /// One list per OrgId, created on the first integration for that org; orgs with no
            /// integrations have no entry.
            /// </summary>
            public readonly Dictionary<int, List<ULintegration>> orgToIntegrationMap =
                new Dictionary<int, List<ULintegration>>();

            public readonly Dictionary<int, List<ULPartnerAgreement>> orgToPartnerAgreementsMap =
                new Dictionary<int, List<ULPartnerAgreement>>();

            public readonly List<ULpartner> partners = new List<ULpartner>();

            public readonly Dictionary<int, ULpartner> partnerMap =
                new Dictionary<int, ULpartner>();

            public readonly List<ULpostbox> postboxes = new List<ULpostbox>();

            public readonly Dictionary<int, ULpostbox> postboxMap =
                new Dictionary<int, ULpostbox>();

            public readonly List<ULorg> orgs = new List<ULorg>();

            public readonly Dictionary<int, ULorg> orgMap =
                new Dictionary<int, ULorg>();

            public readonly List<ULoutserver> outservers = new List<ULoutserver>();

            public readonly Dictionary<int, ULoutserver> outserverMap =
                new Dictionary<int, ULoutserver>();

            public readonly Dictionary<int, ULrouting> postboxRoutings =
                new Dictionary<int, ULrouting>();

            public readonly Dictionary<int, ULrouting> integrationRoutings =
                new Dictionary<int, ULrouting>();

            public readonly Dictionary<int, ULrouting> orgRoutings =
                new Dictionary<int, ULrouting>();

            /// <summary>
            /// Keys are lower-cased CPA ids, so lookups in GetPartnerAgreementFromCPAId ignore
            /// case.
            /// </summary>
            public readonly Dictionary<string, ULPartnerAgreementEbxml> cpaIdToPartnerAgreement =
                new Dictionary<string, ULPartnerAgreementEbxml>();

            public readonly Dictionary<int, ULPartnerAgreement> partnerAgreementMap =
                new Dictionary<int, ULPartnerAgreement>();

            /// <summary>
            /// Maps an agreement id back to the partner whose PartnerAgreements list contained it.
            /// </summary>
            public readonly Dictionary<int, ULpartner> partnerAgreementIdToPartner =
                new Dictionary<int, ULpartner>();

            /// <summary>
            /// Raw certificates as loaded; the X509 collection returned by CAs is built from this
            /// list.
            /// </summary>
            public readonly List<ULRootCertificate> casraw = new List<ULRootCertificate>();

            /// <summary>
            /// Set by AddOutserver when an outserver is flagged as default; if several are flagged,
            /// the last one added wins.
            /// </summary>
            public ULoutserver defaultOutserver = null;

            /// <summary>
            /// Stored inside the container so that swapping containers also swaps the reload
            /// counter.
            /// </summary>
            public int CounterCreateTimeValue;
        }

        /// <summary>
        /// Lazily built cache of the raw CAs; null means it must be rebuilt on the next read of
        /// CAs.
        /// </summary>
        private static X509Certificate2Collection _cas;

        private static Container _container = new Container();

        public static Container LoadedContainer
        {
            get => _container;
            // Replacing the container also clears the certificate cache. _cas is reset too, so
            // the next CAs read rebuilds it from the new container.
            set
            {
                _cas = null;
                _container = value;
                CertificateHelper.ClearCertificateCache();
            }
        }

        /// <summary>
        /// Reads and writes go to the current container, so a value set before Clear or a container
        /// swap is lost.
        /// </summary>
        public static int CounterCreateTime
        {
            get => _container.CounterCreateTimeValue;
            private set => _container.CounterCreateTimeValue = value;
        }

        public static void Init(IBusinessLayer backend)
        {
            // Start with a blank slate
            Clear();

            // Record backup time before loading to ensure that we don't miss any changes between 
            // loading and setting CounterCreateTime
            CounterCreateTime = backend.GetServerReload();

            var integrations = backend.getIntegrations();
            foreach (var integration in integrations)
            {
                AddIntegration(integration);
            }

            var partners = backend.getPartnersWithCPA();

            foreach (var partner in partners)
            {
                AddPartner(partner);
            }
            
            var postboxes = backend.getPostboxes();
            foreach (var postbox in postboxes)
            {
                // Postbox routing is fetched separately per postbox; AddPostbox throws if the
                // backend returns none.
                var routing = backend.getPostboxRouting(postbox.PostboxId);
                AddPostbox(postbox, routing);
            }

            var outservers = backend.getOutservers();
            foreach (var outserver in outservers)
            {
                AddOutserver(outserver);
            }

            var orgs = backend.getOrgs();
            foreach (var org in orgs)
            {
                AddOrg(org);
            }

            var cas = backend.getCAs();
            foreach (var t in cas)
            {
                AddCA(t);
            }
        }

        public static void Clear()
        {
            _cas = null;
            _container = new Container();
            CertificateHelper.ClearCertificateCache();
        }

        /// <summary>
        /// Like the other single-key getters below, this checks ContainsKey first so an unknown id
        /// yields null instead of an exception.
        /// </summary>
        public static ULoutserver GetOutserver(int outserverId)
        {
            if (!_container.outserverMap.ContainsKey(outserverId))
            {
                return null;
            }

            return _container.outserverMap[outserverId];
        }

        public static ULrouting GetPostboxRouting(int postboxId)
        {
            if (!_container.postboxRoutings.ContainsKey(postboxId))
            {
                return null;
            }

            return _container.postboxRoutings[postboxId];
        }

        public static ULrouting GetIntegrationRouting(int integrationId)
        {
            if (!_container.integrationRoutings.ContainsKey(integrationId))
            {
                return null;
            }

            return _container.integrationRoutings[integrationId];
        }

        public static ULrouting GetOrgRouting(int orgId)
        {
            if (!_container.orgRoutings.ContainsKey(orgId))
            {
                return null;
            }

            return _container.orgRoutings[orgId];
        }

        /// <summary>
        /// Returns the container's own list, so callers that add to it change the shared
        /// configuration.
        /// </summary>
        public static List<ULintegration> GetIntegrationsFromOrg(int orgId)
        {
            if (!_container.orgToIntegrationMap.ContainsKey(orgId))
            {
                return null;
            }

            return _container.orgToIntegrationMap[orgId];
        }

        public static ULintegration GetIntegration(int integrationId)
        {
            if (!_container.integrationMap.ContainsKey(integrationId))
            {
                return null;
            }

            return _container.integrationMap[integrationId];
        }

        public static ULpartner GetPartner(int partnerId)
        {
            if (!_container.partnerMap.ContainsKey(partnerId))
            {
                return null;
            }

            return _container.partnerMap[partnerId];
        }

        public static ULpostbox GetPostbox(int postboxId)
        {
            if (!_container.postboxMap.ContainsKey(postboxId))
            {
                return null;
            }

            return _container.postboxMap[postboxId];
        }

        public static ULorg GetOrg(int orgId)
        {
            if (!_container.orgMap.ContainsKey(orgId))
            {
                return null;
            }

            return _container.orgMap[orgId];
        }

        public static ULPartnerAgreementEbxml GetPartnerAgreementFromCPAId(string cpaId)
        {
            // Lower-cased to match how AddPartnerAgreement stores keys, so "ABC-1" and "abc-1"
            // find the same agreement.
            var cpaIdLower = cpaId.ToLower();
            if (!_container.cpaIdToPartnerAgreement.ContainsKey(cpaIdLower))
            {
                return null;
            }

            return _container.cpaIdToPartnerAgreement[cpaIdLower];
        }

        public static ULPartnerAgreement GetPartnerAgreement(int id)
        {
            if (!_container.partnerAgreementMap.ContainsKey(id))
            {
                return null;
            }

            return _container.partnerAgreementMap[id];
        }

        /// <summary>
        /// Finds an agreement by HER identifiers rather than internal ids: it collects the ids of
        /// partners and orgs that have a "HER" ident equal to the given number, then returns the
        /// first agreement whose PartnerId and OrgId are both in those sets, or null.
        /// </summary>
        public static ULPartnerAgreement GetPartnerAgreement(int partnerHerId, int orgHerId)
        {
            // Invariant culture keeps the digits plain, so 12345 becomes "12345" and compares
            // equal to the stored Ident string.
            var strPartnerHerId = partnerHerId.ToString(CultureInfo.InvariantCulture);
            var partners = _container.partners
                .Where(v => v.PartnerIdents.Any(id => id.TypeId == "HER" && id.Ident == strPartnerHerId))
                .Distinct()
                .ToHashSet(v => v.PartnerId);
            var strOrgId = orgHerId.ToString(CultureInfo.InvariantCulture);
            var orgs = _container.orgs
                .Where(v => v.OrgIdents.Any(id => id.TypeId == "HER" && id.Ident == strOrgId))
                .ToHashSet(v => v.OrgId);

            // If several agreements match, which one is returned depends on the dictionary's
            // enumeration order.
            return _container.partnerAgreementMap.Values.FirstOrDefault(v => partners.Contains(v.PartnerId) && orgs.Contains(v.OrgId));
        }

        public static List<ULPartnerAgreement> GetPartnerAgreementFromOrgId(int orgId)
        {
            if (!_container.orgToPartnerAgreementsMap.ContainsKey(orgId))
            {
                return null;
            }

            return _container.orgToPartnerAgreementsMap[orgId];
        }

        public static ULpartner GetPartnerFromPartnerAgreementId(int partnerAgreementId)
        {
            if (!_container.partnerAgreementIdToPartner.ContainsKey(partnerAgreementId))
            {
                return null;
            }

            return _container.partnerAgreementIdToPartner[partnerAgreementId];
        }

        public static List<ULintegration> Integrations => _container.integrations;

        public static List<ULpartner> Partners => _container.partners;

        public static List<ULpostbox> Postboxes => _container.postboxes;

        public static List<ULoutserver> Outservers => _container.outservers;

        public static List<ULorg> Orgs => _container.orgs;

        /// <summary>
        /// Built on first read from casraw; AddCA keeps an already built collection in step, and
        /// Clear or a container swap reset it to null.
        /// </summary>
        public static X509Certificate2Collection CAs
        {
            get
            {
                if (_cas == null)
                {
                    _cas = new X509Certificate2Collection();
                    foreach (var ca in _container.casraw)
                    {
                        _cas.Add(CertificateHelper.CreateX509(ca.Cert));
                    }
                }

                return _cas;
            }
        }

        public static ULoutserver DefaultOutserver => _container.defaultOutserver;

        public static void AddIntegration(ULintegration p)
        {
            // Integrations must carry their own routing; loading stops with an exception when one
            // is missing.
            if (p.Routing == null)
            {
                throw new Exception(
                    $"No routing supplied for integration name ({p.Name})");
            }

            _container.integrations.Add(p);
            _container.integrationMap.Add(p.IntegrationId, p);
            _container.integrationRoutings.Add(p.IntegrationId, p.Routing);

            // The per-org list is created on first use; later integrations for the same OrgId are
            // appended to it.
            if (!_container.orgToIntegrationMap.ContainsKey(p.OrgId))
            {
                _container.orgToIntegrationMap.Add(p.OrgId, new List<ULintegration>());
            }

            _container.orgToIntegrationMap[p.OrgId].Add(p);
        }

        public static void AddPartner(ULpartner partner)
        {
            _container.partners.Add(partner);
            _container.partnerMap.Add(partner.PartnerId, partner);
            foreach (var agreement in partner.PartnerAgreements)
            {
                AddPartnerAgreement(agreement, partner);
            }
        }

        /// <summary>
        /// Indexes an agreement by id, by owning partner and by org; ebXML agreements are also
        /// indexed by CPA id.
        /// </summary>
        public static void AddPartnerAgreement(ULPartnerAgreement partnerAgreement, ULpartner partner)
        {
            var id = partnerAgreement.PartnerAgreementId;
            _container.partnerAgreementIdToPartner.Add(id, partner);
            _container.partnerAgreementMap.Add(id, partnerAgreement);

            var orgId = partnerAgreement.OrgId;
            if (!_container.orgToPartnerAgreementsMap.ContainsKey(orgId))
            {
                _container.orgToPartnerAgreementsMap.Add(orgId, new List<ULPartnerAgreement>());
            }

            _container.orgToPartnerAgreementsMap[orgId].Add(partnerAgreement);

            // Only ebXML agreements have a CPA id; other types are fully registered at this point.
            if (partnerAgreement.AgreementType != enumAgreementType.enumebXML)
            {
                return;
            }

            var pa = (ULPartnerAgreementEbxml)partnerAgreement;

            var lower = pa.CpaId.ToLower();

            // CPA ids must be unique regardless of case, so "CPA1" and "cpa1" count as duplicates
            // and abort loading.
            if (_container.cpaIdToPartnerAgreement.ContainsKey(lower))
            {
                throw new Exception(
                    $"Two identical CPAs detected ({pa.CpaId})");
            }

            _container.cpaIdToPartnerAgreement.Add(lower, pa);
        }

        /// <summary>
        /// Unlike orgs, a postbox is rejected outright when it has no routing.
        /// </summary>
        public static void AddPostbox(ULpostbox p, ULrouting r)
        {
            if (r == null)
            {
                throw new Exception(
                    $"No routing supplied for postbox id ({p.PostboxId})");
            }

            _container.postboxes.Add(p);
            _container.postboxMap.Add(p.PostboxId, p);
            _container.postboxRoutings.Add(p.PostboxId, r);
        }

        public static void AddOutserver(ULoutserver p)
        {
            _container.outservers.Add(p);
            _container.outserverMap.Add(p.OutserverId, p);

            if (p.IsDefaultOutserver)
            {
                _container.defaultOutserver = p;
            }
        }

        public static void AddOrg(ULorg p)
        {
            _container.orgs.Add(p);
            _container.orgMap.Add(p.OrgId, p);

            // Org routing is optional; orgs without one have no entry, so GetOrgRouting returns
            // null for them.
            if (p.Routing != null)
            {
                _container.orgRoutings.Add(p.OrgId, p.Routing);
            }
        }

        public static void AddCA(ULRootCertificate p)
        {
            _container.casraw.Add(p);
            // When the cache has not been built yet, nothing is added here; the next CAs read
            // builds it from casraw, including this certificate.
            _cas?.Add(CertificateHelper.CreateX509(p.Cert));
        }
    }
}
