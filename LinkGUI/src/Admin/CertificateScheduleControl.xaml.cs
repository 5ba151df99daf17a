/*
 * Shows a certificate, and optionally its private key, held in dependency properties, with buttons
 * to add, edit, view or remove it. Add and Edit build a CertificateInfo whose mode follows
 * UsePrivateKey and run CertificateDialog on it. They copy the values back only when the dialog
 * returns true, then call UpdateDisplay. UpdateDisplay decides which panel is visible and, when a
 * certificate is set, builds an X509 certificate with its key to show a description. With
 * ShowSheduledChangeTime set, both certificate panels are hidden and the control instead edits an
 * optional scheduled change time through a date picker and an enable checkbox.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Visibility = System.Windows.Visibility;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for CertificateScheduleControl.xaml
    /// </summary>
    public partial class CertificateScheduleControl : ULUserControl, ICustomControlValidation
    {
        /// <summary>
        /// These are registered without metadata, so strings and the nullable time default to null
        /// and bools to false. No change callback refreshes the display, so panels and labels only
        /// follow these values when UpdateDisplay runs.
        /// </summary>
        public static DependencyProperty CertificateTitleProperty = DependencyProperty.Register("CertificateTitle", typeof(string), typeof(CertificateScheduleControl));
        public static DependencyProperty NoCertificateTitleProperty = DependencyProperty.Register("NoCertificateTitle", typeof(string), typeof(CertificateScheduleControl));
        public static DependencyProperty IsSigningCertificatesProperty = DependencyProperty.Register("IsSigningCertificates", typeof(bool), typeof(CertificateScheduleControl));
        public static DependencyProperty CertificateProperty = DependencyProperty.Register("Certificate", typeof(string), typeof(CertificateScheduleControl));
        public static DependencyProperty UsePrivateKeyProperty = DependencyProperty.Register("UsePrivateKey", typeof(bool), typeof(CertificateScheduleControl));
        public static DependencyProperty PrivateKeyProperty = DependencyProperty.Register("PrivateKey", typeof(string), typeof(CertificateScheduleControl));
        public static DependencyProperty ValidationEnabledProperty = DependencyProperty.Register("ValidationEnabled", typeof(bool), typeof(CertificateScheduleControl));
        public static DependencyProperty SheduledChangeTimeProperty = DependencyProperty.Register("SheduledChangeTime", typeof(DateTime?), typeof(CertificateScheduleControl));
        public static DependencyProperty ShowSheduledChangeTimeProperty = DependencyProperty.Register("ShowSheduledChangeTime", typeof(bool), typeof(CertificateScheduleControl));
       

        public CertificateScheduleControl()
        {
            InitializeComponent();
            Width = double.NaN;
            Height = double.NaN;
            GotFocus += CertificateScheduleControl_GotFocus;
        }

        /// <summary>
        /// Passes focus on to the button matching the current state: Add when no certificate is
        /// set, View otherwise.
        /// </summary>
        private void CertificateScheduleControl_GotFocus(object sender, RoutedEventArgs e)
        {
            if (Certificate == null)
                buttonAdd.Focus();
            else
                buttonView.Focus();
        }

        private void thisUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateDisplay();
        }

        public void UpdateDisplay()
        {
            // HideControls runs first so panel visibility matches the mode and certificate even
            // when the method returns early below.
            HideControls();


            if (ShowSheduledChangeTime)
            {
                // In scheduled mode the picker gets the stored time, and the checkbox is ticked
                // exactly when a time exists.
                LoadScheduledTime();
                if (SheduledChangeTime != null)
                {
                    dtpScheduledFrom.Value = SheduledChangeTime.Value;
                    ChkEnableBox.IsChecked = SheduledChangeTime != null;
                }
                else
                {
                    ChkEnableBox.IsChecked = SheduledChangeTime != null;
                }

            }

            labelCertificateTitle.Content = CertificateTitle;

            labelNoCertificateTitle.Content = NoCertificateTitle;

            // With no certificate the title labels are still refreshed, but the description label
            // is left as it was.
            if (Certificate == null) return;

            X509Certificate2 cert;

            try
            {
                // The private key is passed along with the certificate. A parse failure blanks the
                // description and shows the error.
                cert = CertificateHelper.CreateX509(Certificate, PrivateKey);
                textBlockCertificateName.Content = CertificateHelper.GetCertDescriptionString(cert);
            }
            catch (Exception ex)
            {
                textBlockCertificateName.Content = "";
                DialogHandler.Error(ex);
            }
        }

        private void HideControls()
        {
            // Scheduled mode shows only the timing panel. Otherwise exactly one of the two
            // certificate panels is visible, chosen by whether Certificate is null.
            if (ShowSheduledChangeTime)
            {
                stackPanelNoCertificateExists.Visibility = Visibility.Collapsed;
                stackPanelCertificateExists.Visibility = Visibility.Collapsed;
                stackPanelTiming.Visibility = Visibility.Visible;

            }
            else
            {
                stackPanelTiming.Visibility = Visibility.Collapsed; // hide when not active

                if (Certificate == null)
                {
                    stackPanelNoCertificateExists.Visibility = Visibility.Visible;
                    stackPanelCertificateExists.Visibility = Visibility.Collapsed;
                }
                else
                {
                    stackPanelNoCertificateExists.Visibility = Visibility.Collapsed;
                    stackPanelCertificateExists.Visibility = Visibility.Visible;
                }
            }
        }

        #region ICustomControlValidation Members

        public bool Validate()
        {
            // With validation turned off the call succeeds without resetting the marker. A
            // disabled control passes after the marker is hidden. Only a null Certificate fails;
            // an empty string passes.
            if (!ValidationEnabled) return true;

            validationControl.Visibility = Visibility.Hidden; // Remove any previous highlighting

            if (!IsEnabled) return true; // If disabled, do not validate

            bool result = Certificate != null;

            if (!result) validationControl.Visibility = Visibility.Visible;

            return result;
        }

        #endregion

        private void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            // Both values are cleared together, and redrawing switches back to the no-certificate
            // panel outside scheduled mode.
            Certificate = null;
            PrivateKey = null;
            UpdateDisplay();
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            OpenDialog();
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            OpenDialog();
        }

        private void buttonView_Click(object sender, RoutedEventArgs e)
        {
            CertificateInfo ci = CreateCertificateInfo();

            if (ci == null) return;

            CertificateInfo.ViewCertificate(ci.Certificate);
        }

        private void OpenDialog()
        {
            CertificateInfo ci = CreateCertificateInfo();

            CertificateDialog dialog = new CertificateDialog(ci, GetParentWindow());

            // The dialog edits ci in place, so values are copied back only on a true result.
            // Cancelling leaves Certificate and PrivateKey unchanged.
            if (dialog.ShowDialog() == true)
            {
                Certificate = ci.Certificate;
                PrivateKey = ci.PrivateKey;
                UpdateDisplay();
            }
        }

        private CertificateInfo CreateCertificateInfo()
        {
            // UsePrivateKey picks the constructor and with it the dialog mode, which decides
            // whether CertificateDialog keeps the private key control.
            if (UsePrivateKey)
            {
                return new CertificateInfo(Certificate, PrivateKey);
            }
            else
            {
                return new CertificateInfo(Certificate);
            }
        }

        #region Properties

        public string CertificateTitle
        {
            get { return (string)GetValue(CertificateTitleProperty); }
            set { SetValue(CertificateTitleProperty, value); }
        }

        public string NoCertificateTitle
        {
            get { return (string)GetValue(NoCertificateTitleProperty); }
            set { SetValue(NoCertificateTitleProperty, value); }
        }

        public bool IsSigningCertificates
        {
            get { return (bool)GetValue(IsSigningCertificatesProperty); }
            set { SetValue(IsSigningCertificatesProperty, value); }
        }




        public string Certificate
        {
            get { return (string)GetValue(CertificateProperty); }
            set { SetValue(CertificateProperty, value); }
        }

        public bool UsePrivateKey
        {
            get { return (bool)GetValue(UsePrivateKeyProperty); }
            set { SetValue(UsePrivateKeyProperty, value); }
        }

        public string PrivateKey
        {
            get { return (string)GetValue(PrivateKeyProperty); }
            set { SetValue(PrivateKeyProperty, value); }
        }

        public bool ValidationEnabled
        {
            get { return (bool)GetValue(ValidationEnabledProperty); }
            set { SetValue(ValidationEnabledProperty, value); }
        }

        public DateTime? SheduledChangeTime
        {
            get { return (DateTime?)GetValue(SheduledChangeTimeProperty); }
            set { SetValue(SheduledChangeTimeProperty, value); }
        }

        public bool ShowSheduledChangeTime
        {
            get { return (bool)GetValue(ShowSheduledChangeTimeProperty); }
            set { SetValue(ShowSheduledChangeTimeProperty, value); }
        }

        #endregion

        private void DtpScheduledFrom_OnValueChanged(object sender, EventArgs e)
        {
            // The picker writes back only in scheduled mode, so changes made while the timing
            // panel is hidden set no time.
            if (ShowSheduledChangeTime)
                SheduledChangeTime = dtpScheduledFrom.Value;
        }

        private void LoadScheduledTime()
        {
            // The timing details panel is visible only while a scheduled time exists.
            stackPanelTimingEnabled.Visibility = SheduledChangeTime == null ? Visibility.Collapsed : Visibility.Visible;
        }

        private void ChkEnableBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking removes the scheduled time, which also hides the timing details panel.
            SheduledChangeTime = null;
            LoadScheduledTime();
        }

        private void ChkEnableBox_OnChecked(object sender, RoutedEventArgs e)
        {
            // Checking adopts the picker's current value as the scheduled time and shows the
            // details when that value is set.
            SheduledChangeTime = dtpScheduledFrom.Value;
            LoadScheduledTime();
        }
    }
}
