/*
 * Hosts a modal dialog where a certificate, and in one mode also a private key, is entered or
 * imported into the CertificateInfo that serves as its data context. The mode chosen when that
 * object was built decides whether the private key control stays in the layout. Both select-file
 * buttons lead to one import routine, which pauses key decoding while CertificateInfo loads the
 * file and then decodes once. OK closes the dialog with a true result only after the window
 * validates and, in key mode, the certificate and key are found to match.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for CertificateDialog.xaml
    /// </summary>
    public partial class CertificateDialog : Window
    {
        public CertificateInfo _certificateInfo;

        public CertificateDialog(CertificateInfo certificateInfo, Window owner)
        {
            _certificateInfo = certificateInfo;
            // DataContext is set before InitializeComponent, so bindings created while the XAML
            // loads already see the certificate data.
            DataContext = _certificateInfo;
            Owner = owner;
            InitializeComponent();

            if (_certificateInfo.DialogMode == CertificateInfo.DialogModes.OnlyCertficate)
            {
                layoutRoot.Children.Remove(privateKeyControl); // remove private key control
                Grid.SetRowSpan(certificateEditControl, 2);
            }

            certificateEditControl.btnSelectFile.Click += certificateEditControl_btnSelectFile_Click;
            privateKeyControl.btnSelectFile.Click += privateKeyControl_btnSelectFile_Click;
            privateKeyControl.tbPrivateKey.TextChanged += privateKeyControl_tbPrivateKey_TextChanged;
        }


        private void certificateEditControl_btnSelectFile_Click(object sender, RoutedEventArgs e)
        {
            SelectFileAndImport();
        }

        private void privateKeyControl_btnSelectFile_Click(object sender, RoutedEventArgs e)
        {
            SelectFileAndImport();
        }

        private void privateKeyControl_tbPrivateKey_TextChanged(object sender, TextChangedEventArgs e)
        {
            privateKeyControl.DecodePrivateKey();
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
                return;

            // CertAndPrivateKeyMatch shows its own error message, so returning here just keeps the
            // dialog open for correction.
            if (_certificateInfo.DialogMode == CertificateInfo.DialogModes.CertificateAndPrivateKey && !CertificateInfo.CertAndPrivateKeyMatch(_certificateInfo.Certificate, _certificateInfo.PrivateKey))
                return;

            DialogResult = true;
        }

        /// <summary>
        /// Opens a file dialog for importing certficate information to the user interface.
        /// </summary>
        public void SelectFileAndImport()
        {
            // Detaching the handler keeps DecodePrivateKey from running on text changes raised
            // while the import runs. It is run once below instead, and only when the key control
            // is in use.
            privateKeyControl.tbPrivateKey.TextChanged -= privateKeyControl_tbPrivateKey_TextChanged; // let's suspend the handler

            _certificateInfo.SelectFileAndImport();

            privateKeyControl.tbPrivateKey.TextChanged += privateKeyControl_tbPrivateKey_TextChanged; // let's re-enable it

            if (_certificateInfo.DialogMode == CertificateInfo.DialogModes.CertificateAndPrivateKey)
            {
                privateKeyControl.DecodePrivateKey();
            }
        }
    }
}
