/*
 * Edits an OCSP server entry on a clone of the given ULocspServer; OK requires a URL and drops the
 * certificate and key when signing is unchecked. It then passes the original and the clone to
 * Cloner.CopyProperties and closes with DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for OCSPDialog.xaml
    /// </summary>
    public partial class OCSPDialog : Window
    {
        private ULocspServer originalULocspServer;
        private ULocspServer clonedULocspServer;

        public OCSPDialog(Window owner, ULocspServer us)
        {
            InitializeComponent();
            this.Owner = owner;

            originalULocspServer = us;
            clonedULocspServer = CommonTools_v1.Cloner.Clone<ULocspServer>(originalULocspServer);
            this.DataContext = clonedULocspServer;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(tbUrl.Text))
            {
                DialogHandler.Error("Please enter a URL");
                return;
            }

            // IsChecked is bool?, so only an explicit false clears Cert and Pkey, while an
            // indeterminate null keeps them. The clearing is done on the clone before the copy.
            if (chkSignOCRP.IsChecked == false)
            {
                clonedULocspServer.Cert = null;
                clonedULocspServer.Pkey = null;
            }


            CommonTools_v1.Cloner.CopyProperties(originalULocspServer, clonedULocspServer);

            DialogResult = true;
        }

        private void btCertificate_Click(object sender, RoutedEventArgs e)
        {
        }

    }
}
