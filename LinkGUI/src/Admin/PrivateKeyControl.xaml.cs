/*
 * Holds a private key as text and can replace it in place with the result of
 * CertificateHelper.DecodeOpenSSLPrivateKey, using the password from CertificateInfo.TakePassword.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for PrivateKeyControl.xaml
    /// </summary>
    public partial class PrivateKeyControl : ULUserControl
    {
        public PrivateKeyControl()
        {
            InitializeComponent();

            Width = Double.NaN;
            Height = Double.NaN;
        }

        private void btnSelectFile_Click(object sender, RoutedEventArgs e)
        {
        }

        public void DecodePrivateKey()
        {
            // Nothing is decoded when the text box is empty.
            if (String.IsNullOrEmpty(tbPrivateKey.Text)) return;

            try
            {
                tbPrivateKey.Text = CertificateHelper.DecodeOpenSSLPrivateKey(tbPrivateKey.Text, CertificateInfo.TakePassword);
            }
            catch (Exception ex)
            {
                // On any failure the error is shown and the text box is cleared, so no undecoded
                // key text is left in it.
                DialogHandler.Error(ex);
                tbPrivateKey.Text = "";
            }
        }
    }
}
