/*
 * Lets an administrator edit the SMS-link provider settings object held in the DataContext, with
 * two pieces kept in code: the two password boxes and the proxy section's enabled state. Each time
 * the DataContext changes, both password boxes are filled from the settings and pointed at its
 * Password or ProxyPassword property for validation. Every PasswordChanged event then writes the
 * typed value back to the settings. The proxy labels and fields follow the use-proxy checkbox
 * through its Checked, Unchecked and IsEnabledChanged events.
 */
using System.Windows;
using System.Windows.Controls;
using CustomControls=Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for SmsProviderSmsLink.xaml
    /// </summary>
    public partial class SmsProviderSmsLink : CustomControls.ULUserControl
    {
        public SmsProviderSmsLink()
        {
            InitializeComponent();
            // NaN width and height make WPF size the control from its layout, not from a fixed
            // size.
            Width = double.NaN;
            Height = double.NaN;
            DataContextChanged +=new DependencyPropertyChangedEventHandler(SmsLinkControl_DataContextChanged);
        }

        /// <summary>
        /// The password values and validation targets are set here in code, so they must be
        /// refreshed whenever a new settings object arrives.
        /// </summary>
        void SmsLinkControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UpdateTextboxPassword();
            SetupTextboxPasswordValidation();
            UpdateTextboxProxyPassword();
            SetupTextboxProxyPasswordValidation();
        }

        void UpdateTextboxPassword()
        {
            SMSLinkSettings settings = DataContext as SMSLinkSettings;
            string password = settings != null ? settings.Password : null;
            // Clearing first means a DataContext that is not SMSLinkSettings leaves the box empty
            // instead of showing the previous object's password.
            textboxPassword.Password = null;
            if (settings != null)
            {
                textboxPassword.Password = password;
            }
        }

        void SetupTextboxPasswordValidation()
        {
            // Resetting first keeps validation from staying attached to the old settings object
            // when the new DataContext is null or of another type.
            textboxPassword.ObjectToValidate = null;
            textboxPassword.PropertyToValidate = null;
            SMSLinkSettings settings = DataContext as SMSLinkSettings;
            if (settings != null)
            {
                textboxPassword.ObjectToValidate = settings;
                textboxPassword.PropertyToValidate = "Password";
            }
        }

        /// <summary>
        /// Each edit is copied straight into the settings object, so it holds the latest text
        /// without any separate save step.
        /// </summary>
        private void textboxPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            SMSLinkSettings settings = DataContext as SMSLinkSettings;
            if (settings != null)
            {
                settings.Password = textboxPassword.Password;
            }
        }

        private void textboxProxyPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            SMSLinkSettings settings = DataContext as SMSLinkSettings;
            if (settings != null)
            {
                settings.ProxyPassword = textboxProxyPassword.Password;
            }
        }
        void UpdateTextboxProxyPassword()
        {
            // Unlike the main password box, this one is not cleared when the DataContext is not
            // SMSLinkSettings; it keeps its old text.
            SMSLinkSettings settings = DataContext as SMSLinkSettings;
            if (settings != null)
            {
                textboxProxyPassword.Password = settings.ProxyPassword;
            }
        }
        void SetupTextboxProxyPasswordValidation()
        {
            textboxProxyPassword.ObjectToValidate = null;
            textboxProxyPassword.PropertyToValidate = null;
            SMSLinkSettings settings = DataContext as SMSLinkSettings;
            if (settings != null)
            {
                textboxProxyPassword.ObjectToValidate = settings;
                textboxProxyPassword.PropertyToValidate = "ProxyPassword";
            }
        }

        /// <summary>
        /// Disabling the checkbox must also disable the proxy fields, so this event is handled
        /// along with Checked and Unchecked.
        /// </summary>
        private void checkBoxUseProxy_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            EnableProxyControls();
        }

        private void checkBoxUseProxy_Checked(object sender, RoutedEventArgs e)
        {
            EnableProxyControls();
        }

        private void checkBoxUseProxy_Unchecked(object sender, RoutedEventArgs e)
        {
            EnableProxyControls();
        }

        private void EnableProxyControls()
        {
            // IsChecked is a nullable bool, and null is treated as unchecked. The fields are
            // enabled only when the checkbox is both enabled and checked, so a checked but
            // disabled box still turns them off.
            if (checkBoxUseProxy.IsEnabled && checkBoxUseProxy.IsChecked != null && checkBoxUseProxy.IsChecked.Value)
            {
                labelProxyHost.IsEnabled = true;
                labelProxyPort.IsEnabled = true;
                labelProxyUsername.IsEnabled = true;
                labelProxyPassword.IsEnabled = true;
                textboxProxyHost.IsEnabled = true;
                textboxProxyPort.IsEnabled = true;
                textboxProxyUsername.IsEnabled = true;
                textboxProxyPassword.IsEnabled = true;
                return;
            }
            labelProxyHost.IsEnabled = false;
            labelProxyPort.IsEnabled = false;
            labelProxyUsername.IsEnabled = false;
            labelProxyPassword.IsEnabled = false;
            textboxProxyHost.IsEnabled = false;
            textboxProxyPort.IsEnabled = false;
            textboxProxyUsername.IsEnabled = false;
            textboxProxyPassword.IsEnabled = false;
        }        
    }
}
