/*
 * Edits a PEM certificate as text, rejecting any text that cannot be parsed into an X.509
 * certificate, and opens the certificate viewer on request.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for CertificateEditControl.xaml
    /// </summary>
    public partial class CertificateEditControl : ULUserControl
    {
        public CertificateEditControl()
        {
            InitializeComponent();
            // NaN width and height let WPF size the control from its content and container.
            Width = double.NaN;
            Height = double.NaN;
        }

        private void btnViewCertificate_Click(object sender, RoutedEventArgs e)
        {
            CertificateInfo.ViewCertificate(tbCertificate.Text);
        }

        private void tbCertificate_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(tbCertificate.Text))
                return;

            try
            {
                // verify pem-certificate validity
                CertificateHelper.CreateX509(tbCertificate.Text);
            }
            catch (System.Exception ex)
            {
                DialogHandler.Error(ex);
                // Clearing the box raises TextChanged again, which returns early on the empty text
                // instead of reporting a second error.
                tbCertificate.Text = "";
            }
        }
    }
}
