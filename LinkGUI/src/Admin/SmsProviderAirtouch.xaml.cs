/*
 * Code-behind for an Airtouch SMS provider settings form whose DataContext is a
 * ULSMSProviderSettingsAirtouch. Each time the DataContext changes, the two password boxes are
 * filled from that object and their validation target is repointed at it. Edits in the boxes are
 * written back to the object in code. The proxy and receipt fields are enabled only while their
 * check box is both enabled and checked. This is recomputed from the check boxes' enabled, checked
 * and unchecked events, and after each DataContext change.
 */
using System.Windows;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class SmsProviderAirtouch
    {
        public SmsProviderAirtouch()
        {
            InitializeComponent();
            DataContextChanged += SmsProviderPSWinCom_DataContextChanged;
        }

        /// <summary>
        /// Runs on every DataContext swap, including a swap to null. The validation targets are
        /// always reset, and the enabled states are recomputed last.
        /// </summary>
        void SmsProviderPSWinCom_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UpdateTextboxPassword();
            SetupTextboxPasswordValidation();
            UpdateTextboxProxyPassword();
            SetupTextboxProxyPasswordValidation();
            EnableReceiptControls();
            EnableProxyControls();
        }

        void UpdateTextboxPassword()
        {
            // A hard cast: any non-null DataContext that is not a ULSMSProviderSettingsAirtouch
            // throws InvalidCastException here and in the other handlers.
            var ds = (ULSMSProviderSettingsAirtouch)DataContext;
            // The saved value is read before the box is cleared. If clearing raises
            // PasswordChanged, the handler writes the cleared value into ds, and this saved copy
            // is what restores it.
            var password = ds != null ? ds.Password : null;
            textboxPassword.Password = null;

            if (ds != null)
                textboxPassword.Password = password;
        }

        void SetupTextboxPasswordValidation()
        {
            // Cleared first so that a null DataContext leaves no validation target from the
            // previous object.
            textboxPassword.ObjectToValidate = null;
            textboxPassword.PropertyToValidate = null;

            var ds = (ULSMSProviderSettingsAirtouch)DataContext;
            if (ds != null)
            {
                textboxPassword.ObjectToValidate = ds;
                textboxPassword.PropertyToValidate = "Password";
            }
        }

        /// <summary>
        /// Writes each edit straight back to the settings object; while DataContext is null, edits
        /// are not stored anywhere.
        /// </summary>
        void textboxPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var ds = (ULSMSProviderSettingsAirtouch)DataContext;
            if (ds != null)
                ds.Password = textboxPassword.Password;
        }

        void textboxProxyPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var ds = (ULSMSProviderSettingsAirtouch)DataContext;
            if (ds != null)
                ds.ProxyPassword = textboxProxyPassword.Password;
        }

        void UpdateTextboxProxyPassword()
        {
            var ds = (ULSMSProviderSettingsAirtouch)DataContext;
            // Unlike the main password, this box is not cleared beforehand, so with a null
            // DataContext it keeps the text it already showed.
            if (ds != null)
                textboxProxyPassword.Password = ds.ProxyPassword;
        }

        void SetupTextboxProxyPasswordValidation()
        {
            textboxProxyPassword.ObjectToValidate = null;
            textboxProxyPassword.PropertyToValidate = null;

            var ds = (ULSMSProviderSettingsAirtouch)DataContext;
            if (ds != null)
            {
                textboxProxyPassword.ObjectToValidate = ds;
                textboxProxyPassword.PropertyToValidate = "ProxyPassword";
            }
        }

        /// <summary>
        /// Also reacts to the check box itself being enabled or disabled, since that alone changes
        /// the result.
        /// </summary>
        void checkBoxUseProxy_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            EnableProxyControls();
        }

        void checkBoxUseProxy_Checked(object sender, RoutedEventArgs e)
        {
            EnableProxyControls();
        }

        void checkBoxUseProxy_Unchecked(object sender, RoutedEventArgs e)
        {
            EnableProxyControls();
        }

        void EnableProxyControls()
        {
            // IsChecked null, the indeterminate state, counts as off, and so does a disabled check
            // box. For example, an enabled box with IsChecked null disables all eight proxy
            // controls.
            if (
                checkBoxUseProxy.IsEnabled
                &&
                (checkBoxUseProxy.IsChecked != null)
                &&
                checkBoxUseProxy.IsChecked.Value
                )
            {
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

        void checkBoxRequestReceipt_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            EnableReceiptControls();
        }

        void checkBoxRequestReceipt_Checked(object sender, RoutedEventArgs e)
        {
            EnableReceiptControls();
        }

        void checkBoxRequestReceipt_Unchecked(object sender, RoutedEventArgs e)
        {
            EnableReceiptControls();
        }

        void EnableReceiptControls()
        {
            // The same rule as for the proxy fields: only an enabled, checked box enables the
            // receipt port label and text box.
            if (
                checkBoxRequestReceipt.IsEnabled
                &&
                (checkBoxRequestReceipt.IsChecked != null)
                &&
                checkBoxRequestReceipt.IsChecked.Value
                )
            {
                labelReceiptPort.IsEnabled = true;
                textboxReceiptPort.IsEnabled = true;
            }
            else
            {
                labelReceiptPort.IsEnabled = false;
                textboxReceiptPort.IsEnabled = false;
            }
        }
    }
}
