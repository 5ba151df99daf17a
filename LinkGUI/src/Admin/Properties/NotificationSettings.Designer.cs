namespace Galbemex.Samhandling.Link.LinkGUI.Admin.Properties {
    /// <summary>
    ///  A strongly-typed resource class for the notification rules' texts.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class NotificationSettings {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal NotificationSettings() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.NotificationSettings", typeof(NotificationSettings).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string EmailRecipients_Label {
            get { return ResourceManager.GetString("EmailRecipients_Label", resourceCulture); }
        }

        public static string FailedMessagesNotification {
            get { return ResourceManager.GetString("FailedMessagesNotification", resourceCulture); }
        }

        public static string Notifications_Label {
            get { return ResourceManager.GetString("Notifications_Label", resourceCulture); }
        }

        public static string OrganizationCertificateNotification {
            get { return ResourceManager.GetString("OrganizationCertificateNotification", resourceCulture); }
        }

        public static string PartnerCertificateNotification {
            get { return ResourceManager.GetString("PartnerCertificateNotification", resourceCulture); }
        }

        public static string PartnerUpdateNotification {
            get { return ResourceManager.GetString("PartnerUpdateNotification", resourceCulture); }
        }

        public static string RuleType {
            get { return ResourceManager.GetString("RuleType", resourceCulture); }
        }

        public static string SmsLink_Label {
            get { return ResourceManager.GetString("SmsLink_Label", resourceCulture); }
        }

        public static string SmsRecipients_Label {
            get { return ResourceManager.GetString("SmsRecipients_Label", resourceCulture); }
        }
    }
}
