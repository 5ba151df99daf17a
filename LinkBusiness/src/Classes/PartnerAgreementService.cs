/*
 * Builds partner records and ebXML partner agreements from address register lookups by HER id.
 * SavePartnerDataFromAddressRegister creates or reuses a partner, adds an agreement when the
 * configuration cache has none for the HER id pair, saves the partner through the repository,
 * updates the cache, and wraps the partner in a new routing endpoint. Static helpers look up a
 * partner by HER id or refresh an existing partner's name, contact fields and certificates, using
 * services built from an NHNConnectionService. Object creation and mapping are internal virtual so
 * subclasses can replace them.
 */
using System;
using System.Linq;
using System.Globalization;
using Galbemex.Samhandling.Link.LinkBusiness.Configuration;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Common.NHNAdrReg;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    public class PartnerAgreementService : IPartnerAgreementService
    {
        private readonly IAddressRegisterService _addressRegisterService;
        private readonly ICertificateService _certificateService;
        private readonly IPartnerRepository _partnerRepository;
        private readonly IConfigurationCache _configurationCache;

        public PartnerAgreementService(IAddressRegisterService addressRegisterService, ICertificateService certificateService, IPartnerRepository partnerRepository, IConfigurationCache configurationCache)
        {
            _configurationCache = configurationCache;
            _certificateService = certificateService;
            _partnerRepository = partnerRepository;
            _addressRegisterService = addressRegisterService;
        }

        /// <summary>
        /// When the HER id is not found, CreateAndSavePartner returns null and the endpoint is
        /// still returned with a null Partner.
        /// </summary>
        public ULroutingEndpointPartnerAgreement SavePartnerDataFromAddressRegister(int partnerHerId, int orgHerId, ULorgBase sourceOrg, ULpartner existingPartner, enumPartnerCreationType partnerCreationType)
        {
            var partner = CreateAndSavePartner(partnerHerId, orgHerId, sourceOrg, existingPartner, partnerCreationType);

            var newEndpoint = GetEndpoint();
            newEndpoint.Partner = partner;
            return newEndpoint;
        }


        /// <summary>
        /// Nothing is saved: the partner is built in memory with default(DateTime) as LastUpdated
        /// and Manually as creation type, or null when the register has no party for the HER id.
        /// </summary>
        public static ULpartner GetPartnerByHerId(int partnerHerId, NHNConnectionService nhnConnectionService)
        {
            IAddressRegisterService addressRegisterService = new NHNAddressRegisterService(nhnConnectionService, new NHNSearchParamService());
            var communicationParty = addressRegisterService.SearchByHerId(partnerHerId);
            if (communicationParty == null)
            {
                return null;
            }
            var partner = MapPartnerFromCommunicationParty(communicationParty, default(DateTime), enumPartnerCreationType.Manually);
            var certificateService = new AddressRegisterCertificateService(addressRegisterService);
            
            var encryptionCertificateCertificate = certificateService.GetCertificateForEncryption(partnerHerId);
            var validationCertificateCertificate = certificateService.GetCertificateForValidatingSignature(partnerHerId);
         
            partner.Certificate = encryptionCertificateCertificate;
            partner.CertificateSigning = validationCertificateCertificate;
            return partner;
        }

        /// <summary>
        /// Builds the register and certificate services from the connection and delegates to the
        /// overload below.
        /// </summary>
        public static bool GetPartnerUpdates(ULpartner existingPartner, NHNConnectionService nhnConnectionService)
        {
            IAddressRegisterService addressRegisterService = new NHNAddressRegisterService(nhnConnectionService, new NHNSearchParamService());
            var certificateService = new AddressRegisterCertificateService(addressRegisterService);
            return GetPartnerUpdates(existingPartner, addressRegisterService, certificateService);
        }




        /// <summary>
        /// Returns false and changes nothing when the partner has no ident with TypeId "HER", its
        /// ident is not an integer, or the register finds no party. Otherwise overwrites name,
        /// public name, certificates and contact fields, and returns true; idents and agreements
        /// are left as they were.
        /// </summary>
        public static bool GetPartnerUpdates(ULpartner existingPartner, IAddressRegisterService service, AddressRegisterCertificateService addressRegisterCertificateService)
        {
            var herId = existingPartner.PartnerIdents.FirstOrDefault(id => id.TypeId == "HER");
            if (herId == null)
                return false;

            int partnerHerId;
            if (!int.TryParse(herId.Ident, out partnerHerId))
                return false;

            var communicationParty = service.SearchByHerId(partnerHerId);
            if (communicationParty == null)
                return false;
            // A null AutoCreated becomes creation type 1. The mapped partner only serves as a
            // source of field values; its new GUID and idents are discarded.
            var partner = PartnerAgreementService.MapPartnerFromCommunicationParty(communicationParty, DateTime.Now, (enumPartnerCreationType) (existingPartner.AutoCreated != null ? (int) existingPartner.AutoCreated : 1));
            if (partner == null)
                return false;

            existingPartner.LastUpdated = DateTime.Now;
            existingPartner.Name = partner.Name;
            existingPartner.PublicName = partner.PublicName;
            var encryptionCertificateCertificate = addressRegisterCertificateService.GetCertificateForEncryption(partnerHerId);
            var validationCertificateCertificate = addressRegisterCertificateService.GetCertificateForValidatingSignature(partnerHerId);

            existingPartner.Certificate = encryptionCertificateCertificate;
            existingPartner.CertificateSigning = validationCertificateCertificate;
            
            existingPartner.EmailAddress = partner.EmailAddress;
            existingPartner.ExtCounty = partner.ExtCounty;
            existingPartner.ExtPhone = partner.ExtPhone;
            existingPartner.ExtFax = partner.ExtFax;
            existingPartner.ExtAddress = partner.ExtAddress;
            existingPartner.ExtZip = partner.ExtZip;
            return true;
        }

        /// <summary>
        /// Without an existing partner it looks the HER id up, returns null if not found, and saves
        /// the new partner once to obtain its PartnerId, which the agreement mapping stores. An
        /// existing partner skips the lookup. Either way the partner is saved again at the end.
        /// </summary>
        internal virtual ULpartner CreateAndSavePartner(int partnerHerId, int orgHerId, ULorgBase sourceOrg, ULpartner existingPartner, enumPartnerCreationType partnerCreationType)
        {
            ULpartner newPartner;
            if (existingPartner == null)
            {
                var communicationParty = _addressRegisterService.SearchByHerId(partnerHerId);

                if (communicationParty == null)
                {
                    return null;
                }
                newPartner = MapPartnerFromCommunicationParty(communicationParty, DateTime.Now, partnerCreationType);

                var encryptionCertificateCertificate = _certificateService.GetCertificateForEncryption(partnerHerId);
                var validationCertificateCertificate = _certificateService.GetCertificateForValidatingSignature(partnerHerId);

                newPartner.Certificate = encryptionCertificateCertificate;
                newPartner.CertificateSigning = validationCertificateCertificate;
                
                // This first save must happen before the agreement is mapped, since the agreement
                // records newPartner.PartnerId.
                newPartner.PartnerId = _partnerRepository.SavePartner(newPartner);
                _configurationCache.AddOrUpdatePartner(newPartner);
            }
            else
            {
                newPartner = existingPartner;
            }

            //Create cpaId by orderd combination of herIds (lowest Her number first)
            if (!ExistsAgreementForHerIds(partnerHerId, orgHerId))
            {
                //create new cpaId, create cpa and store everythin in db
                var partnerAgreementEbxml = MapPartnerAgreementFromCommunicationParty(partnerHerId, newPartner.Name, sourceOrg.Name, orgHerId, sourceOrg.OrgId, newPartner.PartnerId, partnerCreationType);
                // Null only when CreateCpaId returns null; the base CreateCpaId always returns a
                // string, but overrides may not.
                if (partnerAgreementEbxml != null)
                {
                    newPartner.PartnerAgreements.Add(partnerAgreementEbxml);
                }
            }
            // The second save persists any added agreement and runs even for an existing partner
            // when nothing changed.
            newPartner.PartnerId = _partnerRepository.SavePartner(newPartner);
            _configurationCache.AddOrUpdatePartner(newPartner);
            return newPartner;
        }

        private bool ExistsAgreementForHerIds(int partnerHerId, int orgHerId)
        {
            return _configurationCache.ExistsAgreementForHerIds(partnerHerId, orgHerId);
        }

        /// <summary>
        /// Takes the first non-null id whose TypeId equals typeValue and parses its Id as an
        /// integer. Example: Ids [{TypeId "ENH", Id "123"}] with "ENH" gives 123, while Id "12a"
        /// gives null. Also null when the list is null or empty, or nothing matches; the empty
        /// TypeId check only matters when typeValue itself is empty or null.
        /// </summary>
        public static int? GetIdentifierIdByTypeValue(OrgIdent orgIdent, string typeValue)
        {
            if (orgIdent.Ids == null ||                
                orgIdent.Ids.Count < 1)
            {
                return null;
            }
            var idtye = orgIdent.Ids.FirstOrDefault(x => x != null && x.TypeId == typeValue);
            if (idtye == null || string.IsNullOrEmpty(idtye.TypeId))
            {
                return null;
            }
            var s = idtye.Id;
            int srcEnhetsreg;
            var parseIntSuccess = int.TryParse(s, out srcEnhetsreg);
            if (!parseIntSuccess)
            {
                return null;
            }
            return srcEnhetsreg;
        }


        /// <summary>
        /// Reads the "ENH" identifier from the institution part, or null when there is none.
        /// </summary>
        private int? GetSourceOrganizationNumber(OrgInst orgInst)
        {
            if (orgInst.Inst != null)
            {
                return GetIdentifierIdByTypeValue(orgInst.Inst, "ENH");
            }
            return null;
        }

        /// <summary>
        /// Only the first non-null department is inspected; later departments are ignored even if
        /// the first lacks the identifier.
        /// </summary>
        private int? GetDeptsIdentIdByTypeId(OrgInst orgInst, string typeId)
        {
            if (orgInst.Depts == null ||
                orgInst.Depts.Count < 1)
            {
                return null;
            }
            var result = orgInst.Depts.FirstOrDefault(x => x != null);
            if (result != null)
            {
                return GetIdentifierIdByTypeValue(result, typeId);
            }
            return null;
        }

        /// <summary>
        /// The CPA id comes from CreateCpaId with the org HER id first, though the ordering there
        /// makes argument order irrelevant.
        /// </summary>
        internal virtual ULPartnerAgreementEbxml MapPartnerAgreementFromCommunicationParty(int partnerHerId, string partnerName, string orgName, int orgHerId, int orgId, int partnerId, enumPartnerCreationType partnerCreationType)
        {
            var cpaId = CreateCpaId(orgHerId, partnerHerId);

            if (cpaId == null) return null;
            var partnerAgreementEbxml = GetPartnerAgreementEbXml();
            partnerAgreementEbxml.CpaId = cpaId;
            partnerAgreementEbxml.OrgId = orgId;
            partnerAgreementEbxml.PartnerId = partnerId;
            partnerAgreementEbxml.PartnerName = partnerName;
            partnerAgreementEbxml.OrgName = orgName;
            partnerAgreementEbxml.Created = DateTime.Now;
            partnerAgreementEbxml.CreatedBy = partnerCreationType;

            // Replaces the placeholder template from GetPartnerAgreementEbXml with the first
            // defined template; First throws InvalidOperationException when none are defined.
            partnerAgreementEbxml.Cppa.CppTemplate = DataLayerUL.GetDefinedCppTemplates().First();
            partnerAgreementEbxml.Cppa.Process = enumEbxmlProcess.Kith;
            
            return partnerAgreementEbxml;
        }

        /// <summary>
        /// Builds an unsaved partner with a fresh GUID and AutoUpdate set, taking the email address
        /// from EdiAddress. Street and postal code stay null without a postal address.
        /// </summary>
        internal static ULpartner MapPartnerFromCommunicationParty(CommunicationPartyBase communicationParty, DateTime updateTime, enumPartnerCreationType partnerCreationType)
        {
            string streetAddres = null;
            string postalCode = null;

            if (communicationParty.PostalAddress != null)
            {
                streetAddres = communicationParty.PostalAddress.StreetAddress;
                // Invariant culture keeps the postal code's text independent of the machine's
                // regional settings.
                postalCode = communicationParty.PostalAddress.PostalCode.ToString(CultureInfo.InvariantCulture);
            }

            var partner = new ULpartner
		    {
			    PartnerGuid = Guid.NewGuid().ToString(),
			    Name = communicationParty.Name,
			    PublicName = communicationParty.PublicName,
			    EmailAddress = communicationParty.EdiAddress,
			    ExtCounty = communicationParty.MunicipalityName,
			    ExtPhone = communicationParty.PhoneNumber,
			    ExtFax = communicationParty.FaxNumber,
			    ExtAddress = streetAddres,
			    ExtZip = postalCode,
			    AutoCreated = partnerCreationType,
			    AutoUpdate = true,
			    LastUpdated = updateTime
		    };

            // The HER ident is always added, so GetPartnerUpdates can later find it by TypeId.
            partner.PartnerIdents.Add(
                new ULident
                {
                    Ident = communicationParty.HerId.ToString(CultureInfo.InvariantCulture),
                    TypeId = CommunicationPartyBase.HerIdTypeId
                });

            // An organization number of zero is treated as absent and gets no ident.
            if (communicationParty.OrganizationNumber != 0)
            {
                partner.PartnerIdents.Add(new ULident
                {
                    Ident = communicationParty.OrganizationNumber.ToString(CultureInfo.InvariantCulture),
                    TypeId = CommunicationPartyBase.OrganizationNumberTypeId
                });
            }
            return partner;
        }

        /// <summary>
        /// Uses the first HER id, where First throws if there is none. When the cache has a partner
        /// for it, copies its PartnerId and appends all its agreements; nothing is saved here.
        /// </summary>
        internal virtual void UpdatePartnerFromCachedPartner(ULpartner partner)
        {
            var herid = partner.PartnerIdents.GetHerIds().First();
            var cachedPartner = _configurationCache.GetPartnerByHerId(herid);
            if (cachedPartner == null)
                return;

            partner.PartnerId = cachedPartner.PartnerId;

            // ToList takes a snapshot, so adding to the target cannot disturb the enumeration even
            // if both partners share one collection.
            cachedPartner.PartnerAgreements.ToList().ForEach(
                p =>
                {
                    partner.PartnerAgreements.Add(p);
                });
        }
        /// <summary>
        ///     Generate a predicatble ID so ordering does not matter when sending or receiving messages
        /// </summary>
        public virtual string CreateCpaId(int recieverHerId, int senderPartnerHerId)
        {
            // The smaller HER id always comes first, so both directions give the same id: (200,
            // 100) and (100, 200) both yield "100_200", and equal ids yield "5_5".
            var cpaId = string.Format("{0}_{1}", recieverHerId, senderPartnerHerId);
            if (senderPartnerHerId <= recieverHerId)
                cpaId = string.Format("{0}_{1}", senderPartnerHerId, recieverHerId);

            return cpaId;
        }

        /// <summary>
        /// Factory seam so subclasses can supply a different endpoint instance.
        /// </summary>
        internal virtual ULroutingEndpointPartnerAgreement GetEndpoint()
        {
            return new ULroutingEndpointPartnerAgreement();
        }
        
        /// <summary>
        /// Creates the agreement with a Cppa and a placeholder template already present, so the
        /// mapping can set Cppa members without null checks.
        /// </summary>
        internal virtual ULPartnerAgreementEbxml GetPartnerAgreementEbXml()
        {
            return new ULPartnerAgreementEbxml { Cppa = new ULCppa { CppTemplate = new ULPartnerAgreementEbxmlTemplate() } };
        }
    }
}
