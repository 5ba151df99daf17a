using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness.Classes
{
    /// <summary>
    /// One certificate of an organisation ("Org") or a partner ("Partner"), as the certificate
    /// monitor and the certificate notifiers list it.
    /// </summary>
    public class X509CertificateOrgInfo
    {
        public int OrgId { get; set; }

        public string OrgName { get; set; }

        /// <summary>
        /// "Org" or "Partner", as in ULCertificateChangeSetting.OrgType.
        /// </summary>
        public string OrgType { get; set; }

        public string FriendlyName { get; set; }

        /// <summary>
        /// What the key may be used for (CertificateHelper.GetCertType).
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Whether the certificate is valid at the date it was read for.
        /// </summary>
        public bool Valid { get; set; }

        /// <summary>
        /// Whole days from the date it was read for until it expires; negative once it has expired.
        /// </summary>
        public int DaysToExpire { get; set; }

        public X509Certificate2 Certificate { get; set; }
    }

    /// <summary>
    /// Reads the encryption and signing certificates of every organisation and partner through
    /// the Link service.
    /// </summary>
    public class X509CertificateInfo
    {
        public const string OrgTypeOrg = "Org";
        public const string OrgTypePartner = "Partner";

        private readonly IGalbemexLinkService _service;

        public X509CertificateInfo(IGalbemexLinkService service)
        {
            _service = service;
        }

        /// <summary>
        /// Every stored certificate, with its validity at date. A certificate that cannot be read
        /// is left out.
        /// </summary>
        public IEnumerable<X509CertificateOrgInfo> GetAllCertificates(DateTime date)
        {
            var result = new List<X509CertificateOrgInfo>();
            foreach (ULorg org in _service.getOrgs())
            {
                Add(result, org.OrgId, org.Name, OrgTypeOrg, org.Certificate, date);
                Add(result, org.OrgId, org.Name, OrgTypeOrg, org.CertificateSigning, date);
            }
            foreach (ULpartner partner in _service.getPartners())
            {
                Add(result, partner.PartnerId, partner.Name, OrgTypePartner, partner.Certificate, date);
                Add(result, partner.PartnerId, partner.Name, OrgTypePartner, partner.CertificateSigning, date);
            }
            return result;
        }

        private static void Add(List<X509CertificateOrgInfo> result, int orgId, string orgName, string orgType, string certificatePem, DateTime date)
        {
            if (string.IsNullOrEmpty(certificatePem))
                return;
            X509Certificate2 certificate;
            try
            {
                certificate = CertificateHelper.CreateX509(certificatePem);
            }
            catch (Exception)
            {
                return;
            }
            result.Add(new X509CertificateOrgInfo
                {
                    OrgId = orgId,
                    OrgName = orgName,
                    OrgType = orgType,
                    FriendlyName = CertificateHelper.GetCN(certificate),
                    Type = CertificateHelper.GetCertType(certificate),
                    Valid = date >= certificate.NotBefore && date <= certificate.NotAfter,
                    DaysToExpire = (int)Math.Floor((certificate.NotAfter - date).TotalDays),
                    Certificate = certificate
                });
        }
    }
}
