/*
 * A modal window for editing a user account. The UI is bound to a clone of the user, so cancelling
 * leaves the original untouched. The integration list is fetched from the web service, and entries
 * matching the user's integration ids are preselected. On OK the dialog validates the fields,
 * rejects a duplicate username, and requires at least one administrator to remain. It then
 * rebuilds the integration ids from the selection, resolves the password, copies the clone into
 * the original and stores it through the web service.
 */
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using System;
using System.Windows;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public partial class UserDialog : Window
    {
        private readonly User _clonedUser;
        private readonly User _originalUser;        
        private ObservableCollection<ULintegration> _integrationList = new ObservableCollection<ULintegration>(); 
        public UserDialog(User user, Window owner)
        {
            Owner = owner;
            InitializeComponent();
            _originalUser = user;
            // All edits go to this clone; the original changes only in btMainOK_Click after every
            // check has passed.
            _clonedUser = user.Clone();
            this.DataContext = _clonedUser;
            _integrationList = ULDataSources.WebService.getIntegrations();
            listBoxIntegrations.ItemsSource = _integrationList;
            // Ids that have no matching integration in the fetched list are skipped here. Because
            // ids are rebuilt from the selection on OK, such ids are dropped when the user is
            // saved.
            foreach (int integrationId in _clonedUser.IntegrationIds)
            {
                var selectedItem = _integrationList.Where(a => a.IntegrationId == integrationId).FirstOrDefault();                
                if (selectedItem != null)
                {
                    listBoxIntegrations.SelectedItems.Add(selectedItem);
                }
            }
            
            chkAdministrator_Checked(null,null);
        }
        
        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
                return;
                      
            var users = ULDataSources.WebService.GetUsers();
            // The user being edited is excluded by UserId, so keeping your own name is not
            // flagged. The comparison uses plain string equality, so it is case-sensitive.
            var doubleUsername = users.Where(a => a.Username == _clonedUser.Username && a.UserId != _clonedUser.UserId).FirstOrDefault();
            if (doubleUsername != null)
            {
                DialogHandler.Error(LinkGUI.Admin.Properties.Resources.User_UsernameExists);
                return;
            }

            // A user who stays an administrator passes automatically. Otherwise some other user
            // must be an administrator; for example, if the only administrator unticks the flag on
            // themselves, the save is refused.
            if (!_clonedUser.IsAdministrator)
            {
                //En administrator må finnes
                var admins = users.Where(a => a.IsAdministrator && a.UserId != _clonedUser.UserId).FirstOrDefault();
                if (admins == null)
                {
                    DialogHandler.Error(LinkGUI.Admin.Properties.Resources.User_NeedAdministrator);                                        
                    return;
                }
            }

            _clonedUser.IntegrationIds.Clear();
            _originalUser.IntegrationIds.Clear();
            foreach (ULintegration integration in listBoxIntegrations.SelectedItems)
            {
                _clonedUser.IntegrationIds.Add(integration.IntegrationId);            
            }

            // A user with no stored password, such as a new one, must type one. An existing user
            // may leave the box blank.
            if (String.IsNullOrEmpty(_originalUser.Password) && String.IsNullOrEmpty(tbPassword.Password))
            {
                DialogHandler.Error(LinkGUI.Admin.Properties.Resources.User_MustHavePassword);
                return;
            }
            
            string crypted;
            // A blank box keeps the stored hash as it is; a new entry is hashed with MD5Crypt
            // before it is stored.
            if (String.IsNullOrEmpty(tbPassword.Password))
                crypted = _originalUser.Password; //Bruk eksisterende passord
            else
                crypted = Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1.MD5Crypt.crypt(tbPassword.Password);

            Cloner.CopyProperties(_originalUser, _clonedUser);
            // This is assigned after CopyProperties so the clone's password value cannot overwrite
            // the resolved hash.
            _originalUser.Password = crypted;
            // The id returned by the service is written back, so a newly created user leaves with
            // its assigned id.
            _originalUser.UserId = ULDataSources.WebService.StoreUser(_originalUser);
            // Setting DialogResult to true closes the window, and ShowDialog returns true to the
            // caller.
            this.DialogResult = true;
      }

        private void chkAdministrator_Checked(object sender, RoutedEventArgs e)
        {
        }

        public static int[] AutoLogOffTimeChoises = new int[] { 5, 15, 30, 45, 60 };
    }
}
