/*
 * Shared base for the notifiers. It holds the rule settings, the service and a list of
 * notification records waiting to be stored, and it builds one notifier per configured
 * notification rule. Subclasses add records while building messages, and SaveNotifiedEntities must
 * run afterwards to store them. GetNotifiedEntities reads the stored records back for the
 * filtering step.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Mail;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;

namespace Galbemex.Samhandling.Link.LinkBusiness.Notification.Notifiers
{
    public abstract class NotifierBase
    {
        public NotificationSettingsBase Settings { get; set; }
        /// <summary>
        /// Holds the pending records: subclasses append to it, and only SaveNotifiedEntities
        /// empties it.
        /// </summary>
        public IList<ULNotificationStore> NotifiedEntities { get; private set; }
        public IGalbemexLinkService Service { get; set; }

        protected NotifierBase(IGalbemexLinkService service)
        {
            Service = service;
            NotifiedEntities = new List<ULNotificationStore>();
        }

        /// <summary>
        /// Queries the store by the rule's RuleId and UniqueCategory; a null result becomes an
        /// empty list, so callers can check Count directly.
        /// </summary>
        public virtual List<ULNotificationStore> GetNotifiedEntities()
        {
            List<ULNotificationStore> notifications = Service.getNotificationStore(Settings.RuleId, UniqueCategory, null, null);
            if (notifications != null)
                return notifications;

            return new List<ULNotificationStore>();
        }

        public virtual void SaveNotifiedEntities()
        {
            Service.storeNotificationStore(NotifiedEntities);
            // Clearing after storing keeps the same records from being sent to the store again on
            // the next save.
            NotifiedEntities.Clear();
        }

        public abstract object FilterAlreadyNotified(object entityList, enumNotificationProvider provider);
        public abstract string GetSMSmessage();
        public abstract string GetEmailMessage();
        public abstract string UniqueCategory { get; }
        public abstract string EmailSubject { get; }

        /// <summary>
        /// The runtime type of each rule's settings instance decides which notifier is built; a
        /// rule whose settings match none of the four types gets no notifier.
        /// </summary>
        public static IList<NotifierBase> GetAllNotifiers(IGalbemexLinkService service)
        {
            List<ULNotificationRule> settings = service.getNotificationRules();

            IList<NotifierBase> notifiers = new List<NotifierBase>();

            foreach (ULNotificationRule setting in settings)
            {
                NotificationSettingsBase settingInstance = NotificationSettingsBase.CreateSettingInstance(setting);

                if(settingInstance is FailedMessagesSettings)
                    notifiers.Add(new FailedMessageNotifier(service, settingInstance as FailedMessagesSettings));
                else if (settingInstance is OrganizationCertificateSettings)
                    notifiers.Add(new OrganizationCertificateNotifier(service, settingInstance as OrganizationCertificateSettings));
                else if (settingInstance is PartnerCertificateSettings)
                    notifiers.Add(new PartnerCertificateNotifier(service, settingInstance as PartnerCertificateSettings));
                else if (settingInstance is PartnerUpdateSettings)
                    notifiers.Add(new PartnerUpdateNotifier(service, settingInstance as PartnerUpdateSettings));
            }

            return notifiers;
        }
    }
}
