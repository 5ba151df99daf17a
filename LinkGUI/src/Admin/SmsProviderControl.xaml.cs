/*
 * A WPF admin control that lets the user pick one of three SMS providers and edit its settings,
 * storing the chosen settings object on the ULintegration held in the DataContext. When the
 * DataContext changes, each of the three child settings panels gets either the integration's
 * existing provider object, matched by exact runtime type, or a fresh default one. Choosing a
 * provider in the combobox collapses all panels, shows the matching one and puts its settings
 * object on the integration, carrying over the EnableSMS flag. All three test buttons share one
 * handler that validates, checks for a local server install and opens a test dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Unique.Common.Libraries.GUI.CommonControls_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for SmsProviderControl.xaml
    /// </summary>
    public partial class SmsProviderControl : ULUserControl
    {
        public SmsProviderControl()
        {
            InitializeComponent();

            // NaN width and height mean automatic sizing, so the control takes its size from
            // content and parent layout instead of fixed dimensions.
            this.Width = double.NaN;
            this.Height = double.NaN;
            this.Loaded += new RoutedEventHandler(SmsProviderControl_Loaded);
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(SmsProviderControl_DataContextChanged);

            // TEST CONNECTION
            smsProviderSmsLink.btnTestConnection.Click += new RoutedEventHandler(btnTestConnection_Click);
            // The same handler serves every provider's test button; it reads CurrentSMSProvider
            // rather than the sender, so it tests whichever provider is currently selected.
            smsProviderPSWinCom.btnTestConnection.Click += new RoutedEventHandler(btnTestConnection_Click);
            smsProviderAirtouch.btnTestConnection.Click += new RoutedEventHandler(btnTestConnection_Click);
        }

        private void SmsProviderControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // With no integration or no provider yet, every panel gets a new default object, so a
            // later provider switch always has an object to assign.
            if (this.CurrentSMSProvider == null)
            {
                smsProviderPSWinCom.DataContext = new ULSMSProviderSettingsPsWinCom();
                smsProviderSmsLink.DataContext = new SMSLinkSettings();
                smsProviderAirtouch.DataContext = new ULSMSProviderSettingsAirtouch();
            }
            else
            {
                // Exact type comparison rather than "is": a subclass of one of these types matches
                // no branch and the panels keep their previous DataContexts.
                if (this.CurrentSMSProvider.GetType() == typeof(ULSMSProviderSettingsPsWinCom))
                {
                    smsProviderAirtouch.DataContext = new ULSMSProviderSettingsAirtouch();
                    smsProviderPSWinCom.DataContext = this.CurrentSMSProvider as ULSMSProviderSettingsPsWinCom;
                    smsProviderSmsLink.DataContext = new SMSLinkSettings();
                }
                else if (this.CurrentSMSProvider.GetType() == typeof(SMSLinkSettings))
                {
                    smsProviderAirtouch.DataContext = new ULSMSProviderSettingsAirtouch();
                    smsProviderPSWinCom.DataContext = new ULSMSProviderSettingsPsWinCom();
                    smsProviderSmsLink.DataContext = this.CurrentSMSProvider as SMSLinkSettings;
                }
                else if (this.CurrentSMSProvider.GetType() == typeof(ULSMSProviderSettingsAirtouch))
                {
                    smsProviderAirtouch.DataContext = this.CurrentSMSProvider as ULSMSProviderSettingsAirtouch;
                    smsProviderPSWinCom.DataContext = new ULSMSProviderSettingsPsWinCom();
                    smsProviderSmsLink.DataContext = new SMSLinkSettings();
                }
            }
        }

        private void SmsProviderControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.CurrentSMSProvider == null)
            {
                // When the integration has no provider yet, SMSLink is preselected as the default
                // choice.
                this.comboboxProviderType.SelectedItem = enumSMSProviderType.SMSLink;
            }
        }

        public SMSProviderSettings CurrentSMSProvider
        {
            get
            {
                // Returns null when the DataContext is not a ULintegration; the setter then
                // ignores the value, so assignments made in SelectSettingControl have no effect
                // until an integration is bound.
                ULintegration integration = this.DataContext as ULintegration;

                if (integration == null)
                {
                    return null;
                }
                else
                {
                    return integration.SMSProviderSettings;
                }
            }

            set
            {
                ULintegration integration = this.DataContext as ULintegration;

                if (integration == null)
                {
                    return;
                }
                else
                {
                    integration.SMSProviderSettings = value;
                }
            }
        }

        private void comboboxProviderType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            HideAllSettingControls();

            if (comboboxProviderType.SelectedItem == null)
                return;

            // The exact type check guards the enum cast below against items of any other type.
            if (comboboxProviderType.SelectedItem.GetType() != typeof(enumSMSProviderType))
                return;

            //SMS Provider e.g. Airtouch, SMSlink etc.
            this.SelectSettingControl((enumSMSProviderType)comboboxProviderType.SelectedItem);
        }

        //Velg og vis the forskjellige sms provider setting kontroller
        private void SelectSettingControl(enumSMSProviderType provider)
        {
            HideAllSettingControls();

            //Reset current SMSProviderSettings
            bool useSms = false;
            // EnableSMS is captured from the outgoing provider before it is replaced; switching
            // from PSWincom with EnableSMS true to Airtouch leaves the Airtouch settings with
            // EnableSMS true.
            if (CurrentSMSProvider != null)
            {
                useSms = CurrentSMSProvider.EnableSMS;

            }

            switch (provider)
            {
                case enumSMSProviderType.PSWincom:
                    smsProviderPSWinCom.Visibility = Visibility.Visible;
                    // Clearing the Tag set by HideAllSettingControls sets this panel apart from
                    // the hidden ones, which keep "DoNotValidate".
                    smsProviderPSWinCom.Tag = null;
                    // The panel's own DataContext object is assigned, so the integration and the
                    // panel refer to the same settings instance.
                    CurrentSMSProvider = smsProviderPSWinCom.DataContext as ULSMSProviderSettingsPsWinCom;
                    break;

                case enumSMSProviderType.SMSLink:
                    smsProviderSmsLink.Visibility = Visibility.Visible;
                    smsProviderSmsLink.Tag = null;
                    CurrentSMSProvider = smsProviderSmsLink.DataContext as SMSLinkSettings;
                    break;

                case enumSMSProviderType.Airtouch:
                    smsProviderAirtouch.Visibility = Visibility.Visible;
                    smsProviderAirtouch.Tag = null;
                    CurrentSMSProvider = smsProviderAirtouch.DataContext as ULSMSProviderSettingsAirtouch;
                    break;

                default:
                    // For any other enum value all panels stay hidden and the integration keeps
                    // its previous provider.
                    HideAllSettingControls();
                    break;
            }

            // Still null when no integration is bound, in which case the captured flag is dropped.
            if (CurrentSMSProvider != null)
            {
                CurrentSMSProvider.EnableSMS = useSms;
            }
        }

        private void HideAllSettingControls()
        {
            Visibility visibility = Visibility.Collapsed;

            smsProviderPSWinCom.Visibility = visibility;
            smsProviderPSWinCom.Tag = "DoNotValidate";

            smsProviderSmsLink.Visibility = visibility;
            smsProviderSmsLink.Tag = "DoNotValidate";

            smsProviderAirtouch.Visibility = visibility;
            smsProviderAirtouch.Tag = "DoNotValidate";
        }

        private void btnTestConnection_Click(Object sender, RoutedEventArgs e)
        {
            // Input is validated first, so a test never starts while a field fails validation; the
            // install check follows.
            if (!WindowValidator.Validate(this))
                return;

            if (!ULRegistryHelper.IsUniqueLinkInstalled())
            {
                MessageBox.Show(Admin.Properties.Resources.Common_FunctionNeedsULServer);
                return;
            }

            if (CurrentSMSProvider != null)
            {
                // The dialog receives the current settings object and the parent window;
                // ShowDialog blocks until the dialog closes.
                SmsProviderTestConnectionDialog test = new SmsProviderTestConnectionDialog(CurrentSMSProvider, GetParentWindow());
                test.ShowDialog();
            }
        }
    }
}
