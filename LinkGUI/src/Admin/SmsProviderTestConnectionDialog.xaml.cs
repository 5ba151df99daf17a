/*
 * Sends a test SMS to a phone number typed by the user, using the provider settings passed in. The
 * number's format is checked first. The settings are then cast to the concrete type for their
 * ProviderType and handed to that provider's TestConnection along with a fixed message. A wait
 * cursor is shown during the send. Failures show an error and keep the dialog open, while success
 * shows the number and closes it with a true result.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using CustomControls = Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using SMSProviderSettings = Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSProviderSettings;
using enumSMSProviderType = Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.enumSMSProviderType;
using ULSMSProviderSettingsAirtouch = Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsAirtouch;
using ULSMSProviderSettingsPsWinCom = Galbemex.Samhandling.Link.LinkBusiness.Classes.ULSMSProviderSettingsPsWinCom;
using ULSMSProviderSettingsSmsLink = Galbemex.Unique.Common.Modules.SMS_v1.SMSBLClasses.SMSLinkSettings;
using PSWinComBase = Galbemex.Samhandling.Link.LinkBusiness.Tools.PSWinComBase;
using SMSLinkBase = Galbemex.Unique.Common.Modules.SMS_v1.SMSLink.SMSLinkBase;
using AirtouchBase = Galbemex.Samhandling.Link.LinkBusiness.Tools.AirtouchBase;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for SmsProviderTestConnectionDialog.xaml
    /// </summary>
    public partial class SmsProviderTestConnectionDialog : Window
    {
        /// <summary>
        /// The settings object must be the concrete subclass that matches its ProviderType, or the
        /// cast in okButton_Click fails.
        /// </summary>
        readonly SMSProviderSettings _settings;

        public SmsProviderTestConnectionDialog(SMSProviderSettings settings, Window owner)
        {
            this.Owner = owner;
            InitializeComponent();
            _settings = settings;
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // The number must be exactly eight digits starting with 4 or 9. For example,
            // "41234567" passes, while "31234567" and "+4741234567" fail.
            if (!Regex.IsMatch(textboxCellPhone.Text, @"^(4|9)\d{7}$"))
            {
                CustomControls.DialogHandler.Error(Properties.Resources.SmsProviderTestConnectionDialog_FormatError);
                return;
            }
            Cursor oldCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // A ProviderType that matches none of the cases sends nothing, yet still reaches
                // the success message below. A cast that fails is caught by the general handler.
                switch (_settings.ProviderType) 
               {
                    case enumSMSProviderType.Airtouch :
                        AirtouchBase.TestConnection((ULSMSProviderSettingsAirtouch)_settings, textboxCellPhone.Text, "Test message from Galbemex Samhandling Link");
                        break;
                    case enumSMSProviderType.PsWinCom :
                        PSWinComBase.TestConnection((ULSMSProviderSettingsPsWinCom)_settings, textboxCellPhone.Text, "Test message from Galbemex Samhandling Link");
                        break;
                    case enumSMSProviderType.SmsLink :
                        SMSLinkBase.TestConnection((ULSMSProviderSettingsSmsLink)_settings, textboxCellPhone.Text, "Test message from Galbemex Samhandling Link");
                        break;
                }
            }
            catch (Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions.TryAgainException ex)
            {
                // The cursor is restored before the error dialog so the wait cursor is not shown
                // while the user reads it. The finally block restores it again.
                Mouse.OverrideCursor = oldCursor;
                // When a TryAgainException wraps another exception, the inner one is shown, since
                // it carries the real cause.
                if (ex.InnerException != null)
                {
                    CustomControls.DialogHandler.Error(Properties.Resources.SmsProviderTestConnectionDialog_TestConnectionFailed, ex.InnerException);
                }
                else
                {
                    CustomControls.DialogHandler.Error(Properties.Resources.SmsProviderTestConnectionDialog_TestConnectionFailed, ex);
                } 
                return;
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = oldCursor;
                CustomControls.DialogHandler.Error(Properties.Resources.SmsProviderTestConnectionDialog_TestConnectionFailed, ex);
                return;
            }
            finally
            {
                // This runs on success and also after the returns in the catch blocks, so the
                // previous cursor is always put back.
                Mouse.OverrideCursor = oldCursor;
            }

            MessageBox.Show(String.Format(Galbemex.Samhandling.Link.LinkGUI.Admin.Properties.Resources.SmsProviderTestConnectionDialog_SmsSentTo, textboxCellPhone.Text));
            // Setting DialogResult closes the dialog when it was opened with ShowDialog.
            this.DialogResult = true;
        }
    }
}
