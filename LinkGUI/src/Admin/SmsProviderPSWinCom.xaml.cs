/*
 * Code-behind for a PSWinCom SMS provider settings form, bound to a ULSMSProviderSettingsPsWinCom
 * through its DataContext. Each DataContext change copies the password and proxy password from
 * that object into their boxes. It also points the boxes' validation at the object and refreshes
 * which proxy and receipt fields are enabled. Edits in either password box are written straight
 * back to the object. The proxy group and the receipt port stay disabled unless their check box is
 * both enabled and checked.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.GUI.CommonControls_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for SmsProviderPSWinCom.xaml
    /// </summary>
    public partial class SmsProviderPSWinCom : ULUserControl
    {
        public SmsProviderPSWinCom()
        {
            InitializeComponent();

            // A NaN width and height mean automatic sizing in WPF, so the control takes its size
            // from its content and container.
            this.Width = double.NaN;
            this.Height = double.NaN;
            this.DataContextChanged += new DependencyPropertyChangedEventHandler(SmsProviderPSWinCom_DataContextChanged);
        }

        /// <summary>
        /// Handles every DataContext change, including a change to null. This order puts the values
        /// and validation targets in place before the enabled states are recomputed.
        /// </summary>
        private void SmsProviderPSWinCom_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UpdateTextboxPassword();
            SetupTextboxPasswordValidation();
            UpdateTextboxProxyPassword();
            SetupTextboxProxyPasswordValidation();
            EnableReceiptControls();
            EnableProxyControls();
        }

        private void UpdateTextboxPassword()
        {
            //Oppdater PasswordBox
            // A hard cast: a DataContext of any other non-null type throws InvalidCastException
            // here and in the other handlers.
            ULSMSProviderSettingsPsWinCom smsSettings = (ULSMSProviderSettingsPsWinCom)this.DataContext;
            // The saved value is captured before clearing. If setting Password to null raises
            // PasswordChanged, the handler stores the cleared value into smsSettings, and this
            // captured copy restores it.
            string password = smsSettings != null ? smsSettings.Password : null;
            // Clearing first means a null DataContext leaves the box empty instead of showing the
            // previous provider's password.
            textboxPassword.Password = null;
            if (smsSettings != null)
            {
                textboxPassword.Password = password;
            }
        }

        private void SetupTextboxPasswordValidation()
        {
            // Both targets are reset before the cast, so a null DataContext leaves the box with
            // nothing to validate.
            textboxPassword.ObjectToValidate = null;
            textboxPassword.PropertyToValidate = null;
            ULSMSProviderSettingsPsWinCom smsSettings = (ULSMSProviderSettingsPsWinCom)this.DataContext;
            if (smsSettings != null)
            {
                textboxPassword.ObjectToValidate = smsSettings;
                textboxPassword.PropertyToValidate = "Password";
            }
        }

        /// <summary>
        /// Keeps the settings object in step with the box on every change; nothing is stored while
        /// DataContext is null.
        /// </summary>
        private void textboxPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ULSMSProviderSettingsPsWinCom smsSettings = (ULSMSProviderSettingsPsWinCom)this.DataContext;
            if (smsSettings != null)
            {
                smsSettings.Password = textboxPassword.Password;
            }
        }

        private void textboxProxyPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ULSMSProviderSettingsPsWinCom smsSettings = (ULSMSProviderSettingsPsWinCom)this.DataContext;
            if (smsSettings != null)
            {
                smsSettings.ProxyPassword = textboxProxyPassword.Password;
            }
        }

        private void UpdateTextboxProxyPassword()
        {
            // There is no clearing step here, so with a null DataContext the proxy box keeps its
            // earlier text.
            ULSMSProviderSettingsPsWinCom smsSettings = (ULSMSProviderSettingsPsWinCom)this.DataContext;
            if (smsSettings != null)
            {
                textboxProxyPassword.Password = smsSettings.ProxyPassword;
            }
        }

        private void SetupTextboxProxyPasswordValidation()
        {
            textboxProxyPassword.ObjectToValidate = null;
            textboxProxyPassword.PropertyToValidate = null;
            ULSMSProviderSettingsPsWinCom smsSettings = (ULSMSProviderSettingsPsWinCom)this.DataContext;
            if (smsSettings != null)
            {
                textboxProxyPassword.ObjectToValidate = smsSettings;
                textboxProxyPassword.PropertyToValidate = "ProxyPassword";
            }
        }

        /// <summary>
        /// Disabling the check box through a parent changes the result without any Checked event,
        /// so this handler covers that case.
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
            // IsChecked is nullable. Null, the indeterminate state, is treated like unchecked, and
            // a disabled check box disables the group even when it is checked.
            if (checkBoxUseProxy.IsEnabled && checkBoxUseProxy.IsChecked != null && (bool)checkBoxUseProxy.IsChecked)
            {
                //Enable controls
                labelProxyHost.IsEnabled = true;
                labelProxyPort.IsEnabled = true;
                labelProxyUsername.IsEnabled = true;
                labelProxyPassword.IsEnabled = true;
                textboxProxyHost.IsEnabled = true;
                textboxProxyPort.IsEnabled = true;
                textboxProxyUsername.IsEnabled = true;
                textboxProxyPassword.IsEnabled = true;
            }
            else
            {
                //Disable controls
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

        private void checkBoxRequestReceipt_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            EnableReceiptControls();
        }

        private void checkBoxRequestReceipt_Checked(object sender, RoutedEventArgs e)
        {
            EnableReceiptControls();
        }

        private void checkBoxRequestReceipt_Unchecked(object sender, RoutedEventArgs e)
        {
            EnableReceiptControls();
        }

        private void EnableReceiptControls()
        {
            // Only the receipt port depends on this box. For example, enabled and checked enables
            // the label and text box; anything else disables both.
            if (checkBoxRequestReceipt.IsEnabled && checkBoxRequestReceipt.IsChecked != null && (bool)checkBoxRequestReceipt.IsChecked)
            {
                //Enable controls
                labelReceiptPort.IsEnabled = true;
                textboxReceiptPort.IsEnabled = true;
            }
            else
            {
                //Disable controls
                labelReceiptPort.IsEnabled = false;
                textboxReceiptPort.IsEnabled = false;
            }
        }
    }
}
