/*
 * Wraps one notification setting for display in the admin GUI, turning its stored rule type and
 * recipient data into display values. The constructor fetches every outserver and integration from
 * the service once and keeps them, so the outserver properties resolve the setting's stored ids
 * against those lists and not against fresh data. Email and SMS recipients are shown as joined
 * strings, and the Has flags need both recipients and a chosen outserver.
 */
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using System.Text;
using System.Linq;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public class NotificationViewModel
    {
        /// <summary>
        /// The wrapped setting; every display property reads from it on each access, so later
        /// changes to the setting show up.
        /// </summary>
        private readonly NotificationSettingsBase _setting;
        /// <summary>
        /// Outservers loaded in the constructor and searched by OutserverId in EmailOutserver.
        /// </summary>
        private readonly IList<ULoutserver> _outservers;
        /// <summary>
        /// Integrations loaded in the constructor and searched by IntegrationId in SmsOutserver.
        /// </summary>
        private IList<ULintegration> _integrations;

        public NotificationSettingsBase Setting
        {
            get
            {
                return _setting;
            }
        }

        public string Name
        {
            get
            {
                return _setting.Name;
            }
        }

        /// <summary>
        /// Maps the internal rule type string to its display text from NotificationSettings; the
        /// match is exact and case-sensitive, and any other value gives an empty string.
        /// </summary>
        public string RuleType
        {
            get
            {
                if (_setting.RuleType == "FailedMessagesRule")
                {
                    return NotificationSettings.FailedMessagesNotification;
                }
                else if (_setting.RuleType == "OrganizationCertificateRule")
                {
                    return NotificationSettings.OrganizationCertificateNotification;
                }
                else if (_setting.RuleType == "PartnerCertificateRule")
                {
                    return NotificationSettings.PartnerCertificateNotification;
                }
                else if (_setting.RuleType == "PartnerUpdateRule")
                {
                    return NotificationSettings.PartnerUpdateNotification;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// True only when at least one address exists and an email outserver id is set; whether
        /// that id matches a loaded outserver is not checked here.
        /// </summary>
        public bool HasEmails
        {
            get
            {
                if (_setting.Recipients.RecipientsEmails.Count > 0 && _setting.Recipients.EmailOutserver != null)
                {
                    return true;
                }
                return false;
            }
        }

        public bool HasSms
        {
            get
            {
                if (_setting.Recipients.RecipientsSmses.Count > 0 && _setting.Recipients.SmsOutserver != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Appends "; " after every address, so ["a","b"] gives "a; b; " with a trailing separator,
        /// and an empty list gives "".
        /// </summary>
        public string EmailAddresses
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string str in Setting.Recipients.RecipientsEmails)
                {
                    sb.Append(str + "; ");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Gives null when no id is stored, and also when the stored id matches none of the
        /// outservers loaded at construction.
        /// </summary>
        public ULoutserver EmailOutserver
        {
            get
            {
                if (Setting.Recipients.EmailOutserver.HasValue)
                {
                    return _outservers.FirstOrDefault(o => o.OutserverId == Setting.Recipients.EmailOutserver.Value);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Builds a new list item on each read instead of returning a stored one, so callers
        /// comparing items must not rely on reference equality.
        /// </summary>
        public NotificationRecipientsControl.SmsIntegrationListItem SmsOutserver
        {
            get
            {
                if (Setting.Recipients.SmsOutserver.HasValue)
                {
                    var integration = _integrations.FirstOrDefault(i => i.IntegrationId == Setting.Recipients.SmsOutserver.Value);
                    if (integration != null)
                    {
                        // The cast through object compiles whatever the declared type of
                        // SMSProviderSettings is, and throws InvalidCastException at run time if
                        // the object is not SMSLinkSettings.
                        return new NotificationRecipientsControl.SmsIntegrationListItem((SMSLinkSettings)(object)integration.SMSProviderSettings, integration.IntegrationId);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Same format as EmailAddresses: each number followed by "; ", and an empty list gives "".
        /// </summary>
        public string PhoneNumbers
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (string str in Setting.Recipients.RecipientsSmses)
                {
                    sb.Append(str + "; ");
                }
                return sb.ToString();
            }
        }


        /// <summary>
        /// Calls the service twice before storing the setting, so any error from the service ends
        /// construction.
        /// </summary>
        public NotificationViewModel(NotificationSettingsBase setting, IGalbemexLinkService service)
        {
            _outservers = service.getOutservers();
            _integrations = service.getIntegrations();
            _setting = setting;
        }

    }
}
