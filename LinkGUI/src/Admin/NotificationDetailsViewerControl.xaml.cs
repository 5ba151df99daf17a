/*
 * Builds a read-only HTML summary of a notification rule and shows it in the control's web
 * browser. The constructor loads lookup lists from ULDataSources.WebService once. Each time the
 * DataContext becomes a NotificationViewModel, UpdateHTML refills the shared _detailsDictionary,
 * and GetSettingsPart renders a type-specific sub-template whose HTML is stored in it as one
 * value. Only then is the main embedded template generated from that dictionary and navigated to.
 * A null DataContext just hides the grid.
 */
#region

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Notification.Settings;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

#endregion

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    ///     Interaction logic for NotificationDetailsViewerControl.xaml
    /// </summary>
    public partial class NotificationDetailsViewerControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Full manifest name of the main template. It is read from the assembly that contains this
        /// control's type, so it must match an embedded resource there.
        /// </summary>
        private const string embeddedResourceHTML = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.NotificationDetails.htm";
        /// <summary>
        /// Token-to-value map for the main template, reused across DataContext changes. UpdateHTML
        /// clears it first, so the Add calls never meet keys left from a previous rule.
        /// </summary>
        private readonly Dictionary<string, object> _detailsDictionary = new Dictionary<string, object>();
        /// <summary>
        /// The rule currently shown. UpdateHTML, GetSettingsPart and the PopulateDictionary
        /// overloads all read it rather than taking it as a parameter.
        /// </summary>
        private NotificationViewModel _setting;
        private readonly IList<ULoutserver> _outservers;
        /// <summary>
        /// These lookup lists stay null if no web service was set when the control was constructed.
        /// The PopulateDictionary overloads search them to turn stored ids and keywords into
        /// display names.
        /// </summary>
        private readonly IList<ULintegration> _integrations;
        private readonly IList<ULmessageType> _messageTypes;
        private readonly IList<ULorg> _organizations;
        private readonly IList<ULintegration> _smsIntegrations;

        #endregion

        #region Constructors

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "We do need to v")]
        public NotificationDetailsViewerControl()
        {
            // Runs before the handler is attached, so theGrid and webBrowser exist by the time any
            // DataContext change arrives.
            this.InitializeComponent();
            this.DataContextChanged += this.NotificationDetailsViewerControl_DataContextChanged;
            // The lists are fetched once per control instance, so later rules are resolved against
            // this snapshot.
            if (ULDataSources.WebService != null)
            {
                _outservers = ULDataSources.WebService.getOutservers();
                _smsIntegrations = ULDataSources.WebService.getIntegrations();
                _integrations = ULDataSources.WebService.getIntegrations();
                _messageTypes = ULDataSources.WebService.getMessageTypes();
                _organizations = ULDataSources.WebService.getOrgs();
            }
        }

        #endregion

        #region Event handling


        /// <summary>
        /// Rebuilds and displays the HTML whenever the bound rule changes.
        /// </summary>
        private void NotificationDetailsViewerControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the grid is hidden here; the browser keeps its last page until a new rule is
            // shown.
            if (e.NewValue == null)
            {
                this.theGrid.Visibility = Visibility.Hidden;
            }
            else
            {
                // A non-null context of any other type fails the cast and leaves the control
                // exactly as it was.
                _setting = this.DataContext as NotificationViewModel;
                if (_setting != null)
                {
                    // Must run before GenerateDetails below, which reads the dictionary this call
                    // fills.
                    UpdateHTML();
                    this.theGrid.Visibility = Visibility.Visible;

                    Stream stream = ResourceHelper.ReadEmbeddedResource(embeddedResourceHTML, System.Reflection.Assembly.GetAssembly(this.GetType()));
                    string htmlText = MasterDetails.GenerateDetails(stream, _detailsDictionary);
                    this.webBrowser.NavigateToString(htmlText);
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fills the main dictionary. %TXT_…% keys hold localized labels and the other keys hold
        /// the rule's values. Missing outservers become empty strings rather than null.
        /// </summary>
        private void UpdateHTML()
        {
            _detailsDictionary.Clear();

            _detailsDictionary.Add("%Name%", _setting.Name);

            _detailsDictionary.Add("%TXT_RuleType%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_RuleType);
            _detailsDictionary.Add("%RuleType%", _setting.RuleType);


            _detailsDictionary.Add("%TXT_Recipients%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_Recipients);

            _detailsDictionary.Add("%TXT_EmailOutserver%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_EmailOutserver);
            // The email outserver is shown by its Name, while the SMS one below is shown through
            // its ToString.
            _detailsDictionary.Add("%EmailOutserver%", _setting.EmailOutserver != null ? _setting.EmailOutserver.Name : string.Empty);

            _detailsDictionary.Add("%TXT_EmailAddresses%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.NotificationSettings.EmailRecipients_Label);
            _detailsDictionary.Add("%EmailAddresses%", _setting.EmailAddresses);

            _detailsDictionary.Add("%TXT_SmsOutserver%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.NotificationSettings.SmsLink_Label);
            _detailsDictionary.Add("%SmsOutserver%", _setting.SmsOutserver != null ? _setting.SmsOutserver.ToString() : string.Empty);

            _detailsDictionary.Add("%TXT_PhoneNumbers%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.NotificationSettings.SmsRecipients_Label);
            _detailsDictionary.Add("%PhoneNumbers%", _setting.PhoneNumbers);

            _detailsDictionary.Add("%TXT_Information%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDetailsViewerControl_Info);


            // The nested template's finished HTML becomes the single value of
            // %NotificationSettings%.
            string settingsPart = this.GetSettingsPart();
            _detailsDictionary.Add("%NotificationSettings%", settingsPart);
        }

        /// <summary>
        /// Picks a sub-template by the runtime type of _setting.Setting and fills it from a fresh
        /// dictionary, so its tokens never mix with the main ones. A null or unrecognized setting
        /// fails both type tests, so an empty string is returned and no resource is read.
        /// </summary>
        private string GetSettingsPart()
        {
            var dict = new Dictionary<string, object>();
            string notificationDetailsPart = null;
            if (_setting.Setting is FailedMessagesSettings)
            {
                notificationDetailsPart = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.NotificationTypeDetails.FailedMessages.htm";
                this.PopulateDictionary((FailedMessagesSettings)_setting.Setting, dict);
            }
            else if (_setting.Setting is OrganizationCertificateSettings)
            {
                notificationDetailsPart = "Galbemex.Samhandling.Link.LinkGUI.Admin.MasterDetailTemplates.NotificationTypeDetails.OrganizationCertificates.htm";
                this.PopulateDictionary((OrganizationCertificateSettings)_setting.Setting, dict);
            }
            else
            {
                return string.Empty;
            }

            Stream stream = ResourceHelper.ReadEmbeddedResource(notificationDetailsPart, System.Reflection.Assembly.GetAssembly(this.GetType()));
            string htmlText = MasterDetails.GenerateDetails(stream, dict);

            return htmlText;
        }

        #endregion

        #region Populating dictionaries

        /// <summary>
        /// Fills the failed-messages tokens. When an "all" flag is set, the localized "all" text
        /// replaces the list. Otherwise each stored id or keyword is looked up, and matches are
        /// joined as "Name; ". For example, Integrations [3, 7] where only id 3 exists (named A)
        /// gives "A; ". Unmatched entries are skipped silently and the trailing separator is kept.
        /// </summary>
        private void PopulateDictionary(FailedMessagesSettings setting, Dictionary<string, object> settingsDictionary)
        {
            settingsDictionary.Add("%TXT_Integrations%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_Integrations);
            if (setting.AllIntegrations)
            {
                settingsDictionary.Add("%Integrations%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_All);
            }
            else
            {
                StringBuilder newitems = new StringBuilder();
                foreach (int integration in setting.Integrations)
                {
                    var integreationRecord = _integrations.FirstOrDefault(i => i.IntegrationId == integration);
                    if (integreationRecord != null)
                    {
                        newitems.Append(integreationRecord.Name + "; ");
                    }
                }

                settingsDictionary.Add("%Integrations%", newitems.ToString());
            }

            settingsDictionary.Add("%TXT_MessageTypes%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_MessageTypes);
            if (setting.AllMessageTypes)
            {
                settingsDictionary.Add("%MessageTypes%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_All);
            }
            else
            {
                StringBuilder newitems = new StringBuilder();
                foreach (string messageType in setting.MessageTypes)
                {
                    // Matching is on Keyword with string equality, which is case-sensitive; the
                    // displayed text is the Description.
                    var messageTypeRecord = _messageTypes.FirstOrDefault(i => i.Keyword == messageType);
                    if (messageTypeRecord != null)
                    {
                        newitems.Append(messageTypeRecord.Description + "; ");
                    }
                }

                settingsDictionary.Add("%MessageTypes%", newitems.ToString());
            }

            settingsDictionary.Add("%TXT_Incoming%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_IncomingMessages);
            // Booleans are shown as the localized yes or no text.
            settingsDictionary.Add("%Incoming%", setting.IncomingMessages ? Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.Common_Yes : Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.Common_No);

            settingsDictionary.Add("%TXT_Outgoing%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_OutgoingMessages);
            settingsDictionary.Add("%Outgoing%", setting.OutgoingMessages ? Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.Common_Yes : Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.Common_No);
        }


        /// <summary>
        /// Organization certificates have no "all" flag. Only the listed ids are resolved, by
        /// OrgId, and an empty list yields an empty string for %Organizations%.
        /// </summary>
        private void PopulateDictionary(OrganizationCertificateSettings setting, Dictionary<string, object> settingsDictionary)
        {
            settingsDictionary.Add("%TXT_Organizations%", Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.NotificationDWC_Organizations);
            StringBuilder newitems = new StringBuilder();
            foreach (int orgId in setting.Organizations)
            {
                var orgRecord = _organizations.FirstOrDefault(o => o.OrgId == orgId);
                if (orgRecord != null)
                {
                    newitems.Append(orgRecord.Name + "; ");
                }
            }

            settingsDictionary.Add("%Organizations%", newitems.ToString());
        }

        #endregion
    }
}
