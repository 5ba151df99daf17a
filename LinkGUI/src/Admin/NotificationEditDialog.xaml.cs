/*
 * Runs a WPF dialog that creates a new notification rule or edits an existing one. The constructor
 * fills the rule-type combo box, loads organizations and integrations from the web service and
 * wraps them in checkable rows bound to list boxes. For an existing rule it then copies the rule's
 * name, recipients and selections into the controls and locks the type. Changing the type shows
 * only the selectors that type uses. On OK, the input is validated and the controls are written
 * back into Settings, creating the settings object first for a new rule.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;

using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Common;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class NotificationEditDialog
    {
        /// <summary>
        /// Rows bound to lbIntegrations; the same instances are read on OK, so a row's Checked
        /// value is the selection.
        /// </summary>
        private readonly ObservableCollection<CheckableIntegration> _integrations;
        private readonly ObservableCollection<CheckableOrganization> _organizations;
        /// <summary>
        /// Null for a new rule until OK succeeds; the caller reads the result through Settings.
        /// </summary>
        private NotificationSettingsBase _settings;

        public NotificationSettingsBase Settings
        {
           get
            {
                return _settings;
            }
        }
        #region Constructors

        /// <summary>
        /// InitializeComponent must run before any control is touched, and PopulateFields must run
        /// after both collections exist, because PopulateSettings iterates them.
        /// </summary>
        public NotificationEditDialog(NotificationSettingsBase setting)
        {
            _settings = setting;
            InitializeComponent();

            // Keys are the RuleType strings that PopulateFields and the selection switch compare
            // against; values are the display texts shown in the combo box.
            var dictionary = new Dictionary<string, string>
            {
                {"FailedMessagesRule", NotificationSettings.FailedMessagesNotification},
                {"OrganizationCertificateRule", NotificationSettings.OrganizationCertificateNotification},
                {"PartnerCertificateRule", NotificationSettings.PartnerCertificateNotification},
                {"PartnerUpdateRule", NotificationSettings.PartnerUpdateNotification}
            };
            // Items are KeyValuePair<string, string>, which is why SelectedItem is cast back to
            // that type elsewhere.
            cbNotificationType.ItemsSource = dictionary;
            cbNotificationType.DisplayMemberPath = "Value";

            var organizations = ULDataSources.WebService.getOrgs();
            _organizations =
                organizations.Select(o => new CheckableOrganization(o, false))
                    .ToObservableCollection();
            lbOrganizations.ItemsSource = _organizations;

            // ToList keeps one ordered snapshot, sorted by OrgId descending.
            var integrations =
                ULDataSources.WebService.getIntegrations().OrderByDescending(i => i.OrgId).ToList();
            // Each integration is matched to its organization by OrgId; with no match the row gets
            // null and shows no organization name.
            _integrations =
                integrations.Select(i => new CheckableIntegration(i,
                    organizations.FirstOrDefault(o => o.OrgId == i.OrgId), false))
                    .ToObservableCollection();
            lbIntegrations.ItemsSource = _integrations;
            if (_settings != null)
            {
                PopulateFields(dictionary, _settings);
            }
        }
        /// <summary>
        /// With no argument, _settings stays null, so the dialog starts empty for a new rule.
        /// </summary>
        public NotificationEditDialog()
            : this(null)
        {
        }

        private void PopulateFields(Dictionary<string, string> notifierDictionary,
            NotificationSettingsBase currentSetting)
        {
            if (_settings != null)
            {
                // With no matching key, FirstOrDefault returns the default pair whose Key is null,
                // so the check below leaves every field empty and the type unlocked.
                var keyValuePair = notifierDictionary.FirstOrDefault(n => n.Key == currentSetting.RuleType);
                if (keyValuePair.Key != null)
                {
                    // KeyValuePair is a struct, so this pair equals the dictionary entry by value
                    // and selects it.
                    cbNotificationType.SelectedItem = keyValuePair;
                    // The type is locked because OK reuses the existing _settings object, whose
                    // class cannot change to match a new choice.
                    cbNotificationType.IsEnabled = false;
                    _tbName.Text = currentSetting.Name;
                    PopulateRecipients(currentSetting);

                // Only these two subtypes have extra fields; the partner rules carry just a name
                // and recipients.
                if (currentSetting is FailedMessagesSettings)
                {
                    PopulateSettings((FailedMessagesSettings)currentSetting);
                }
                else if (currentSetting is OrganizationCertificateSettings)
                {
                    PopulateSettings((OrganizationCertificateSettings) currentSetting);
                }
                }
            }
        }

        //recipients in settings
        private void PopulateRecipients(NotificationSettingsBase setting)
        {
            // Addresses are appended to the control's collections, not replacing what is already
            // there.
            foreach (string email in setting.Recipients.RecipientsEmails)
            {
                _recipientsControl.EmailAddresses.Add(email);
            }
            foreach (string sms in setting.Recipients.RecipientsSmses)
            {
                _recipientsControl.PhoneNumbers.Add(sms);
            }

            _recipientsControl.SmsOutserver = setting.Recipients.SmsOutserver;
            _recipientsControl.EmailOutserver = setting.Recipients.EmailOutserver;
        }

        private void PopulateSettings(FailedMessagesSettings fms)
        {
            // With AllIntegrations set, the select-all box and every row are checked, whatever the
            // stored Integrations list says.
            if (fms.AllIntegrations)
            {
                _cbSelectAllIntegrations.IsChecked = true;
                foreach (CheckableIntegration integration in _integrations)
                {
                    integration.Checked = true;
                }
            }
            else
            {
                foreach (
                    CheckableIntegration integration in
                        _integrations)
                {
                    // A row is checked only if its IntegrationId appears in the stored list; with
                    // stored IDs 3 and 7, only those two rows are checked.
                    integration.Checked =
                        fms.Integrations.Any(
                            i => i == integration.Integration.IntegrationId);
                }
            }
    
            if (fms.AllMessageTypes)
            {
                _messageTypeSelector.SelectAll();
            }
            else
            {
                _messageTypeSelector.SetSelectedMessages(fms.MessageTypes);
            }

            // Direction flags are copied in either case, independent of the message-type choice.
            _messageTypeSelector.IncomingMessages = fms.IncomingMessages;
            _messageTypeSelector.OutgoingMessages = fms.OutgoingMessages;
        }

        private void PopulateSettings(OrganizationCertificateSettings ocs)
        {
            foreach (
                CheckableOrganization organization in
                    _organizations)
            {
                // A stored OrgId with no matching row is ignored.
                organization.Checked =
                    ocs.Organizations.Any(
                        o => o ==
                                 organization.Organization.OrgId);
            }
        }
        #endregion

        #region UI Updates

        /// <summary>
        /// All three selectors are hidden first, then the ones for the chosen type are shown; the
        /// partner rule types leave all of them hidden.
        /// </summary>
        private void CbNotificationType_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            object selectedItem = ((ComboBox) sender).SelectedItem;
            if (selectedItem != null)
            {
                var keyValuePair = (KeyValuePair<string, string>) selectedItem;
                _integrationsSelector.Visibility = Visibility.Collapsed;
                _messageTypeSelector.Visibility = Visibility.Collapsed;
                _organizationSelector.Visibility = Visibility.Collapsed;
                switch (keyValuePair.Key)
                {
                    case "FailedMessagesRule":
                        _integrationsSelector.Visibility = Visibility.Visible;
                        _messageTypeSelector.Visibility = Visibility.Visible;
                        break;
                    case "OrganizationCertificateRule":
                        _organizationSelector.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        //  Metode for enkel validering, viser Label om false
        public static bool validateInput (Label indicator, bool valid)
        {
            // The label is shown when the input is invalid, and valid is returned unchanged so
            // calls can be chained.
            indicator.Visibility = 
                valid ? 
                    Visibility.Collapsed :
                    Visibility.Visible;
            return valid;
        }

        #endregion

        #region SaveSetting

        /// <summary>
        /// A fresh NotificationRecipients replaces whatever the setting held, taking the control's
        /// current lists and out-server values.
        /// </summary>
        private void SetRecipients(NotificationSettingsBase setting)
        {
            var recipients = new NotificationRecipients();

            recipients.RecipientsEmails = _recipientsControl.EmailAddresses;
            recipients.RecipientsSmses = _recipientsControl.PhoneNumbers;
            recipients.SmsOutserver = _recipientsControl.SmsOutserver;
            recipients.EmailOutserver = _recipientsControl.EmailOutserver;

            setting.Recipients = recipients;
        }
        #endregion

        #region EventHandlers

        /// <summary>
        /// Checks the name, the type, the rule's own fields and that there is a recipient; then
        /// fills Settings (a new instance of the chosen type for a new rule) and closes with true.
        /// </summary>
        private void BtnMainOK_OnClick(object sender, RoutedEventArgs e)
        {
            // Each validateInput call comes before "&& valid", so it always runs and every label
            // is updated. With an empty name and no recipients, both labels appear even though
            // valid is already false.
            var valid = validateInput(_tbNameValidator, !string.IsNullOrEmpty(_tbName.Text.Trim()));
            valid = validateInput(cbNotificationTypeValidator, cbNotificationType.SelectedItem != null) && valid;
            valid = validateInput(RecipientValidator,
                _recipientsControl.EmailAddresses.Count > 0 || _recipientsControl.PhoneNumbers.Count > 0) && valid;
            // Message types are validated only while their selector is visible, that is, for the
            // failed-messages type.
            if (_messageTypeSelector.Visibility == Visibility.Visible)
            {
                valid = _messageTypeSelector.Validate() && valid;
            }
            if (!valid)
            {
                return;
            }

            // A new rule gets an instance of the class for the chosen key, since no settings
            // object exists yet.
            if (_settings == null)
            {
                var ruleType = ((KeyValuePair<string, string>) cbNotificationType.SelectedItem).Key;
                _settings = NotificationSettingsBase.CreateSettingInstance(ruleType);
            }
            _settings.Name = _tbName.Text.Trim();
            SetRecipients(_settings);

            // The "as" casts leave fms or ocs null for other types, so only the matching block
            // writes type-specific fields.
            var fms = _settings as FailedMessagesSettings;
            if (fms != null)
            {
                fms.AllIntegrations = _cbSelectAllIntegrations.IsChecked ?? false;
                // Checked IDs are stored even when AllIntegrations is true, so the list is kept
                // alongside the flag.
                fms.Integrations = _integrations.Where(i => i.Checked).Select(i => i.Integration.IntegrationId).ToList();
                fms.AllMessageTypes = _messageTypeSelector.AllMessagesSelected;
                fms.MessageTypes = _messageTypeSelector.SelectedMessages.Select(m => m.Keyword).ToList();
                fms.IncomingMessages = _messageTypeSelector.IncomingMessages;
                fms.OutgoingMessages = _messageTypeSelector.OutgoingMessages;
            }
            var ocs = _settings as OrganizationCertificateSettings;
            if (ocs != null)
            {
                ocs.Organizations = _organizations.Where(o => o.Checked).Select(o => o.Organization.OrgId).ToList();
            }
            // Setting DialogResult closes a dialog shown with ShowDialog, and the caller sees
            // true.
            DialogResult = true;
        }

        private void _cbSelectAllIntegrations_OnClick(object sender, RoutedEventArgs e)
        
        {

                // Every row takes the box's state, and a null IsChecked counts as unchecked.
                foreach (CheckableIntegration integration in _integrations)
                {
                    integration.Checked = _cbSelectAllIntegrations.IsChecked ?? false;
                }
                // The rows do not raise change notifications, so the list box is rebound to make
                // it show the new Checked values.
                lbIntegrations.ItemsSource = null;
                lbIntegrations.ItemsSource = _integrations;
            
        }

        /// <summary>
        /// The select-all box is checked only when every row is checked; All returns true for an
        /// empty list, so no integrations leaves it checked.
        /// </summary>
        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            _cbSelectAllIntegrations.IsChecked = _integrations.All(i => i.Checked);
        }
        #endregion
    }

    /// <summary>
    /// Pairs an integration with a check flag and its organization's name for display in the list.
    /// </summary>
    class CheckableIntegration
    {
        public bool Checked { get; set; }
        public ULintegration Integration { get; set; }
        public string OrganizationName { get; set; }

        public CheckableIntegration(ULintegration integration, ULorg organization, bool isChecked)
        {
            // A null organization leaves OrganizationName null.
            if (organization != null)
            {
                OrganizationName = organization.Name;
            }
            Integration = integration;
            Checked = isChecked;
        }
    }

    /// <summary>
    /// Pairs an organization with a check flag for the certificate rule's organization list.
    /// </summary>
    class CheckableOrganization
    {
        public bool Checked { get; set; }
        public ULorg Organization { get; set; }
        public CheckableOrganization(ULorg organization, bool isChecked)
        {
            Organization = organization;
            Checked = isChecked;
        }
    }
}
