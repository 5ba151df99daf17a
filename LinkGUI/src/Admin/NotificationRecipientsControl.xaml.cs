/*
 * Keeps a notification rule's recipients in two string lists, e-mail addresses and phone numbers.
 * Each entry comes from a text box, is added only after its validator accepts it, and is skipped
 * if it is already listed. Two combo boxes choose how messages go out: an outserver for e-mail,
 * and for SMS an integration whose SMS provider settings are SMSLinkSettings. EmailOutserver and
 * SmsOutserver read and set those choices by id. The choice lists are loaded once in the
 * constructor, so the setters only find items if the web service was there at construction.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Who a notification rule tells: e-mail addresses sent through an outserver, and phone
    /// numbers sent through an integration's SMSLink provider.
    /// </summary>
    public partial class NotificationRecipientsControl : UserControl
    {
        /// <summary>
        /// An integration that can send SMS, as the SMS provider list shows it.
        /// </summary>
        public class SmsIntegrationListItem
        {
            public SmsIntegrationListItem(SMSLinkSettings settings, int integrationId)
            {
                Settings = settings;
                IntegrationId = integrationId;
            }

            public SMSLinkSettings Settings { get; private set; }

            public int IntegrationId { get; private set; }

            public override string ToString()
            {
                // For example, host "smsgw" and integration 4 give "smsgw (integration 4)".
                return string.Format("{0} (integration {1})", Settings.Host, IntegrationId);
            }
        }

        private readonly ObservableCollection<string> _emailAddresses = new ObservableCollection<string>();
        private readonly ObservableCollection<string> _phoneNumbers = new ObservableCollection<string>();

        public NotificationRecipientsControl()
        {
            InitializeComponent();
            lbEmails.ItemsSource = _emailAddresses;
            lbPhones.ItemsSource = _phoneNumbers;
            // Without a web service the recipient lists still work, but both combo boxes stay
            // empty, so both outserver properties read null and setting them selects nothing.
            if (ULDataSources.WebService == null)
            {
                return;
            }
            cbEmailOutserver.ItemsSource = ULDataSources.WebService.getOutservers();
            // Integrations with any other kind of SMS provider are left out of the list.
            cbSmsOutserver.ItemsSource = ULDataSources.WebService.getIntegrations()
                .Where(i => i.SMSProviderSettings is SMSLinkSettings)
                .Select(i => new SmsIntegrationListItem((SMSLinkSettings)i.SMSProviderSettings, i.IntegrationId))
                .ToList();
        }

        public ObservableCollection<string> EmailAddresses
        {
            get { return _emailAddresses; }
        }

        public ObservableCollection<string> PhoneNumbers
        {
            get { return _phoneNumbers; }
        }

        /// <summary>
        /// The id of the outserver the e-mails go through; null when none is chosen.
        /// </summary>
        public int? EmailOutserver
        {
            get
            {
                var outserver = cbEmailOutserver.SelectedItem as ULoutserver;
                return outserver == null ? (int?)null : outserver.OutserverId;
            }
            set
            {
                // A null value, or an id no item has, clears the selection, and the getter then
                // returns null.
                cbEmailOutserver.SelectedItem = cbEmailOutserver.Items.OfType<ULoutserver>().FirstOrDefault(o => o.OutserverId == value);
            }
        }

        /// <summary>
        /// The id of the integration whose SMS provider sends the SMS; null when none is chosen.
        /// </summary>
        public int? SmsOutserver
        {
            get
            {
                var item = cbSmsOutserver.SelectedItem as SmsIntegrationListItem;
                return item == null ? (int?)null : item.IntegrationId;
            }
            set
            {
                cbSmsOutserver.SelectedItem = cbSmsOutserver.Items.OfType<SmsIntegrationListItem>().FirstOrDefault(i => i.IntegrationId == value);
            }
        }

        private void BtnAddEmail_OnClick(object sender, RoutedEventArgs e)
        {
            string email = tbEmail.Text.Trim();
            if (!new EmailValidator().Validate(email))
            {
                DialogHandler.Message(Properties.Resources.NotificationDWC_Recipients, email);
                return;
            }
            if (!_emailAddresses.Contains(email))
            {
                _emailAddresses.Add(email);
            }
            tbEmail.Clear();
        }

        private void BtnRemoveEmail_OnClick(object sender, RoutedEventArgs e)
        {
            // With nothing selected this removes null, which the list never holds, so nothing
            // changes.
            _emailAddresses.Remove(lbEmails.SelectedItem as string);
        }

        private void BtnAddPhone_OnClick(object sender, RoutedEventArgs e)
        {
            string phone = tbPhone.Text.Trim();
            if (!new PhoneNumberValidator().Validate(phone))
            {
                DialogHandler.Message(Properties.Resources.NotificationDWC_Recipients, phone);
                return;
            }
            if (!_phoneNumbers.Contains(phone))
            {
                _phoneNumbers.Add(phone);
            }
            // The box is cleared only after a valid number, whether it was new or a duplicate, so
            // a rejected number stays for correction.
            tbPhone.Clear();
        }

        private void BtnRemovePhone_OnClick(object sender, RoutedEventArgs e)
        {
            // As with e-mail, nothing selected means nothing is removed.
            _phoneNumbers.Remove(lbPhones.SelectedItem as string);
        }
    }
}
