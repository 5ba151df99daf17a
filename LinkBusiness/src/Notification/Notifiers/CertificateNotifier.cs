/*
 * Builds notices about certificates that are close to expiry. It picks the certificates of one
 * organization type that expire within 30 days. It then drops those whose organization already has
 * a stored notification for the chosen provider, and turns the rest into an SMS text or an HTML
 * mail. Each build adds one pending ULNotificationStore entry per remaining certificate to the
 * base class's NotifiedEntities list, and SaveNotifiedEntities later stores and clears that list.
 * UniqueCategory, EmailSubject, GetSMSmessage and GetEmailMessage stay abstract here, so
 * subclasses must supply them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers
{
    public abstract class CertificateNotifier : NotifierBase
    {
        /// <summary>
        /// The threshold is inclusive: a certificate with DaysToExpire 30 is selected, but one with
        /// 31 is not.
        /// </summary>
        private const int ExpirationDaysWhenNotify = 30;

        public X509CertificateInfo CertificateInfo { get; set; }

        public CertificateNotifier(IGalbemexLinkService service) : base(service)
        {
            CertificateInfo = new X509CertificateInfo(service);
        }

        /// <summary>
        /// Compares each entry's OrgName and OrgType with those of the first entry and stops at the
        /// first mismatch; a null list counts as all from the same organization.
        /// </summary>
        public virtual bool CheckIfAllCertificatesAreFromSameOrg(IList<X509CertificateOrgInfo> certOrgInfoList)
        {
            bool allFromSameOrganization = true;

            if (certOrgInfoList != null)
            {
                string orgName = certOrgInfoList[0].OrgName;
                string orgType = certOrgInfoList[0].OrgType;

                foreach (X509CertificateOrgInfo certInfo in certOrgInfoList)
                {
                    if (certInfo.OrgName != orgName || certInfo.OrgType != orgType)
                    {
                        allFromSameOrganization = false;
                        break;//All is not from the same organization
                    }
                }
            }
            return allFromSameOrganization;
        }

        public virtual IList<X509CertificateOrgInfo> GetExpiredCertificates(string orgType)
        {
            // Certificates are read as of the current local time, so DaysToExpire counts from now.
            IEnumerable<X509CertificateOrgInfo> certInfoList = CertificateInfo.GetAllCertificates(DateTime.Now);

            List<X509CertificateOrgInfo> certInfoExpiresGiven = new List<X509CertificateOrgInfo>();

            if (certInfoList != null)
            {
                foreach (X509CertificateOrgInfo certInfo in certInfoList)
                {
                    if (certInfo.OrgType == orgType && certInfo.DaysToExpire <= ExpirationDaysWhenNotify)
                        certInfoExpiresGiven.Add(certInfo);
                }
            }

            return certInfoExpiresGiven;
        }

        /// <summary>
        /// Returns the input list itself when the store holds no entries for this rule and
        /// category. Otherwise it returns a new list with only the certificates whose OrgId has no
        /// stored entry for this provider. Input that is not a List&lt;X509CertificateOrgInfo&gt;,
        /// including null, gives an empty list.
        /// </summary>
        public override object FilterAlreadyNotified(object entityList, enumNotificationProvider provider)
        {
            IList<X509CertificateOrgInfo> x509List = new List<X509CertificateOrgInfo>();

            List<X509CertificateOrgInfo> certList = entityList as List<X509CertificateOrgInfo>;

            if (certList != null)
            {
                var availableNotifications = GetNotifiedEntities();

                if (availableNotifications.Count > 0)
                {
                    foreach (var certOrgInfo in certList)
                    {
                        // Matching is by organization, so one stored entry for an OrgId suppresses
                        // every certificate of that organization for this provider, while the
                        // other provider can still be notified.
                        if (availableNotifications.Where(n => n.UnitId == certOrgInfo.OrgId && n.Provider == provider).FirstOrDefault() == null)
                            x509List.Add(certOrgInfo);
                    }
                }
                else
                    return certList;
            }

            return x509List;
        }

        public virtual string ConstructSMSmessage(IList<X509CertificateOrgInfo> certOrgInfoList)
        {
            // Filtering reads only the persisted store, so entries still pending in
            // NotifiedEntities suppress nothing until SaveNotifiedEntities has run.
            certOrgInfoList = FilterAlreadyNotified(certOrgInfoList, enumNotificationProvider.SMS) as IList<X509CertificateOrgInfo>;

            if (certOrgInfoList != null)
            {
                // Entries are recorded before the count checks; with an empty filtered list
                // nothing is added and the method falls through to null.
                PopulateNotificationStore(certOrgInfoList, enumNotificationProvider.SMS);

                if (certOrgInfoList.Count == 1)
                    return String.Format("Varsel fra Vismalink: \"{0}\" sitt sertifikat utløper snart", certOrgInfoList[0].OrgName);
                else if (certOrgInfoList.Count > 1)
                {
                    // Example: three certificates with the same OrgName and OrgType give "3
                    // sertifikater som tilhører ..." with that name, but if one differs only the
                    // count of 3 is reported.
                    bool allFromSameOrganization = CheckIfAllCertificatesAreFromSameOrg(certOrgInfoList);

                    if (allFromSameOrganization)
                        return String.Format("Varsel fra Vismalink: {0} sertifikater som tilhører \"{1}\" utløper snart", certOrgInfoList.Count, certOrgInfoList[0].OrgName);
                    else
                        return String.Format("Varsel fra Vismalink: {0} sertifikater utløper snart", certOrgInfoList.Count);
                }
            }
            return null;
        }

        public virtual string ConstructEmailMessage(IList<X509CertificateOrgInfo> certOrgInfoList)
        {
            certOrgInfoList = FilterAlreadyNotified(certOrgInfoList, enumNotificationProvider.EMAIL) as IList<X509CertificateOrgInfo>;

            if (certOrgInfoList == null || certOrgInfoList.Count == 0)
                return null;

            // Every certificate placed in the mail is recorded, so once saved it is skipped by the
            // email filter on later runs.
            PopulateNotificationStore(certOrgInfoList, enumNotificationProvider.EMAIL);

            return CertificateNotifierHtmlMailTemplate.GetHtml(certOrgInfoList);
        }

        private void PopulateNotificationStore(IEnumerable<X509CertificateOrgInfo> certOrgInfoList, enumNotificationProvider provider)
        {
            foreach(var certOrgInfo in certOrgInfoList)
            {
                ULNotificationStore newNotification = new ULNotificationStore();

                // Category and RuleId must match the values GetNotifiedEntities queries with, or
                // later filtering would not find the saved entries.
                newNotification.Category = UniqueCategory;
                newNotification.Notified = DateTime.Now;
                newNotification.Provider = provider;
                newNotification.UnitId = certOrgInfo.OrgId;
                newNotification.RuleId = Settings.RuleId;

                NotifiedEntities.Add(newNotification);
            }
        }
    }
}
