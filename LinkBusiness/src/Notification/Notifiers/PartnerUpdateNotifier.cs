using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers
{
    /// <summary>
    /// Notifies about recently updated partners
    /// </summary>
    public class PartnerUpdateNotifier : NotifierBase
    {
        /// <summary>
        /// Look-back window in days for GetRecentlyUpdatedPartners, e.g. run now, partners updated
        /// within the last 30 days qualify.
        /// </summary>
        private const int DaysToNotify = 30;
        
        /// <summary>
        /// Initialize new notifier instance
        /// </summary>
        /// <param name="service">Link service</param>
        /// <param name="settings">Partner update settings</param>
        public PartnerUpdateNotifier(IGalbemexLinkService service, PartnerUpdateSettings settings) : base(service)
        {
            Settings = settings;
        }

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
            get { return "Galbemex Samhandling LINK partner oppdateringsrapport"; }
        }

        /// <summary>
        /// Return SMS message
        /// </summary>
        /// <returns>SMS message</returns>        
        public override string GetSMSmessage()
        {
            var partners = GetPartnersToNotifyAbout(enumNotificationProvider.SMS);

            if (partners != null)
            {
                // Partners are recorded as notified before the text is built, so they are marked
                // even when the count leads to a null message.
                PopulateNotificationStore(partners, enumNotificationProvider.SMS);
                
                // One partner is named; several are counted, e.g. 3 partners gives "3 partnere ble
                // oppdatert automatisk".
                if (partners.Count == 1)
                {
                    return string.Format("Varsel fra Vismalink: \"{0}\" ble oppdatert automatisk", partners[0].Name);
                }
                if (partners.Count > 1)
                {
                    return string.Format("Varsel fra Vismalink: {0} partnere ble oppdatert automatisk", partners.Count);
                }
            }            

            return null;
        }

        private IList<ULpartner> GetPartnersToNotifyAbout(enumNotificationProvider provider)
        {
            var partners = GetRecentlyUpdatedPartners(DaysToNotify);
            // FilterAlreadyNotified returns object; the as-cast gives null if the result is not an
            // IList of partners, which both callers check for.
            partners = FilterAlreadyNotified(partners, provider) as IList<ULpartner>;

            return partners;      
        }

        /// <summary>
        /// Return email message
        /// </summary>
        /// <returns>email message</returns>
        public override string GetEmailMessage()
        {
            var partners = GetPartnersToNotifyAbout(enumNotificationProvider.EMAIL);

            // No mail is built for an empty result, and nothing is recorded in the notification
            // store.
            if (partners == null || partners.Count == 0)
            {
                return null;
            }

            // Marks partners as notified for e-mail only; SMS tracking is separate, so each
            // provider notifies once per partner.
            PopulateNotificationStore(partners, enumNotificationProvider.EMAIL);

            return PartnerUpdateHtmlMailTemplate.GetHtml(partners);
        }

        /// <summary>
        /// Adds partners to notification store, which marks them as already notified
        /// </summary>
        /// <param name="partners">partners index store</param>
        /// <param name="provider">provider type used</param>
        private void PopulateNotificationStore(IEnumerable<ULpartner> partners, enumNotificationProvider provider)
        {
            // Each entry ties the partner to this rule's category, provider and id, timestamped
            // with local time.
            foreach (var partner in partners)
                NotifiedEntities.Add(new ULNotificationStore {Category = UniqueCategory, Notified = DateTime.Now, Provider = provider, UnitId = partner.PartnerId, RuleId = Settings.RuleId});
        }

        /// <summary>
        /// Filters already notified partners. Be carefull when use it. Because method may not work properly when two or more notifier instances works at the same time.
        /// </summary>
        /// <param name="entityList">entity list - List&lt;ULpartner&gt;</param>
        /// <param name="provider">provider type used</param>
        /// <returns>filtered list of partners</returns>
        public override object FilterAlreadyNotified(object entityList, enumNotificationProvider provider)
        {
            // Only a concrete List of partners is filtered; any other input type yields an empty
            // list.
            var list = new List<ULpartner>();
            var partners = entityList as List<ULpartner>;
            
            if (partners != null)
            {
                var notifStore = GetNotifiedEntities();
                // With an empty store the input list is returned as-is instead of a copy.
                if (notifStore.Count > 0)
                {
                    foreach (var partner in partners)
                    {
                        // A partner counts as notified only for the same provider; notification
                        // through another provider does not exclude it.
                        Func<ULNotificationStore, bool> entityExistPredicate = (n => n.UnitId == partner.PartnerId && n.Provider == provider);
                        if (notifStore.Where(entityExistPredicate).FirstOrDefault() == null)
                            list.Add(partner);
                    }
                }
                else
                    return partners;
            }            

            return list;
        }

        /// <summary>
        /// Get partners updated in the last given number of days
        /// </summary>
        /// <param name="days">days back</param>
        /// <returns>list of updated partners</returns>
        public virtual IList<ULpartner> GetRecentlyUpdatedPartners(int days)
        {
            // Cutoff uses local time, matching the local timestamps written into the notification
            // store.
            DateTime dateFrom = DateTime.Now - TimeSpan.FromDays(days);

            var l = Service.getPartners();
            // A null service result becomes an empty collection so callers can read Count without
            // a null check.
            if(l == null)
                return new ObservableCollection<ULpartner>();
            var result = l.Where(p => p.LastUpdated >= dateFrom).ToList();

            return result;
        }
    }
}
