using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers
{
    /// <summary>
    /// Notifies about organization certificates
    /// </summary>
    public class OrganizationCertificateNotifier : CertificateNotifier
    {
        /// <summary>
        /// Organization certificate notification type
        /// </summary>
        private const string OrgType = "Org";
        /// <summary>
        /// Unique notification category
        /// </summary>
        public override string UniqueCategory
        {
            // The category comes from the rule type, so store entries written under it are shared
            // by all rules of that type.
            get { return Settings.RuleType; }
        }

        /// <summary>
        /// Email subject to use in message
        /// </summary>
        public override string EmailSubject
        {
            get { return "Galbemex Samhandling LINK rapport over sertifikater for organisasjoner"; }
        }

        /// <summary>
        /// Initialize new notifier instance
        /// </summary>
        /// <param name="service">LINK service</param>
        /// <param name="settings">Organization certificate settings</param>
        public OrganizationCertificateNotifier(IGalbemexLinkService service, OrganizationCertificateSettings settings) :
            base(service)
        {
            Settings = settings;
        }

        /// <summary>
        ///  Return SMS message with notify data
        /// </summary>
        public override string GetSMSmessage()
        {
            return ConstructSMSmessage(GetCertificates());
        }

        /// <summary>
        ///  Return email message with notify data
        /// </summary>
        public override string GetEmailMessage()
        {
            return ConstructEmailMessage(GetCertificates());
        }

        /// <summary>
        ///  Returns list of certificates
        /// </summary>
        private IList<X509CertificateOrgInfo> GetCertificates()
        {
                // Settings is held as the base type; the double cast restores the organization
                // settings supplied in the constructor.
                var settings = (OrganizationCertificateSettings)(object)Settings;

                // Fetches expiring certificates of the organization kind only; partner
                // certificates use the other notifier.
                var certOrgInfoList = GetExpiredCertificates(OrgType);

                // Keeps only certificates whose OrgId is listed in the rule. An empty
                // Organizations list therefore yields an empty result.
                return certOrgInfoList.Where(c => settings.Organizations.Any(o => o == c.OrgId)).ToList();
        }

    }
}
