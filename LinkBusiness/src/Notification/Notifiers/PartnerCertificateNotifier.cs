using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers
{
    /// <summary>
    /// Notifies about partners certificates
    /// </summary>
    public class PartnerCertificateNotifier : CertificateNotifier
    {
        /// <summary>
        /// Partner certificate notification type
        /// </summary>
        private const string OrgType = "Partner";
        
        /// <summary>
        /// Unique notification category
        /// </summary>
        public override string UniqueCategory
        {
            get { return Settings.RuleType; }
        }

        /// <summary>
        /// Email subject to use in message
        /// </summary>
        public override string EmailSubject
        {
            get { return "Galbemex Samhandling LINK rapport over sertifikater for partnere"; }
        }
        
        /// <summary>
        /// Initialize new notifier instance
        /// </summary>
        /// <param name="service">LINK service</param>
        /// <param name="settings">Partner certificate settings</param>
        public PartnerCertificateNotifier(IGalbemexLinkService service, PartnerCertificateSettings settings) : base(service)
        {
            Settings = settings;
        }

        /// <summary>
        ///  Return SMS message with notify data
        /// </summary>
        public override string GetSMSmessage()
        {
            // Unlike the organization notifier, no per-rule filter is applied: every partner
            // certificate returned is reported.
            return ConstructSMSmessage(GetExpiredCertificates(OrgType));
        }

        /// <summary>
        ///  Return email message with notify data
        /// </summary>
        public override string GetEmailMessage()
        {
            return ConstructEmailMessage(GetExpiredCertificates(OrgType));
        }
    }
}
