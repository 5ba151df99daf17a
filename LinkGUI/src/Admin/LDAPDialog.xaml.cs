/*
 * Edits an LDAP server entry in a modal window bound to a clone of the given ULldapServer; OK
 * passes the original and the clone to Cloner.CopyProperties and closes with DialogResult true,
 * but only when both the URL and Base boxes hold text.
 */
using System.Windows;
using System.Windows.Controls;
using CommonTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    /// <summary>
    /// Interaction logic for LDAPDialog.xaml
    /// </summary>
    public partial class LDAPDialog : Window
    {
        private ULldapServer originalULldapServer;
        private ULldapServer clonedULldapServer;

        public LDAPDialog(Window owner, ULldapServer us)
        {
            InitializeComponent();
            this.Owner = owner;

            originalULldapServer = us;
            clonedULldapServer = CommonTools_v1.Cloner.Clone<ULldapServer>(originalULldapServer);
            this.DataContext = clonedULldapServer;
        }


        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            // The checks read the text boxes, not the clone, and stop at the first empty one, so a
            // missing URL is reported before a missing Base.
            if (string.IsNullOrEmpty(tbURL.Text))
            {
                DialogHandler.Error("Please enter a URL");
                return;
            }

            if (string.IsNullOrEmpty(tbBase.Text))
            {
                DialogHandler.Error("Please enter a Base");
                return;
            }

            CommonTools_v1.Cloner.CopyProperties(originalULldapServer, clonedULldapServer);

            DialogResult = true;
        }

    }
}
