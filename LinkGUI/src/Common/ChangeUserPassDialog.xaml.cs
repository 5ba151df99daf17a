/*
 * Lets the logged-in user change their own password. The constructor shows the username from
 * UserLogin.User and focuses the current-password box. The OK handler re-reads the users from the
 * web service, checks the current password, validates the new one, then stores the crypted result
 * on both the in-memory login user and the freshly read record. The password-changed handler
 * enables OK only when both new-password boxes are filled, and Return moves between those boxes or
 * submits.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using CustomControls = Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using ULDataSources = Galbemex.Samhandling.Link.LinkGUI.Core.ULDataSources;
using UserLogin = Galbemex.Samhandling.Link.LinkBusiness.Classes.UserLogin;
using User = Galbemex.Samhandling.Link.LinkBusiness.Classes.User;
using WindowHelper = Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.WindowHelper;
using MD5Crypt = Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1.MD5Crypt;

namespace Galbemex.Samhandling.Link.LinkGUI.Common
{
    /// <summary>
    /// Interaction logic for ChangeUserPassDialog.xaml
    /// </summary>
    public partial class ChangeUserPassDialog : Window
    {
        public ChangeUserPassDialog()
        {
            InitializeComponent();
            Owner = WindowHelper.GetActiveWindow();
            // With no active window to own the dialog, it gets its own taskbar entry so it still
            // shows in the taskbar.
            if (Owner == null)
            {
                this.ShowInTaskbar = true;
            }
            lblUser.Content = UserLogin.User.Username;
            tbPassword.Focus();
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            var users = ULDataSources.WebService.GetUsers();
            // Matching is by exact, case-sensitive username; FirstOrDefault yields null when no
            // record matches, which is handled next.
            var user = users.Where(a => a.Username == UserLogin.User.Username).FirstOrDefault();

            if (user == null)
            {
                CustomControls.DialogHandler.Error(Properties.Resources.ChangeUserPass_UserNotExist);
                return;
            }

            bool passIsOk;
           
            //Password in MD5Crypt.
            if (user.Password.StartsWith("$1$"))
            {
                passIsOk = MD5Crypt.validate(tbPassword.Password, user.Password);
            }
            else
            {
                passIsOk = (user.Password == tbPassword.Password);
            }                
            
            if (!passIsOk)
            {
                tbPassword.Focus();
                CustomControls.DialogHandler.Error(Properties.Resources.ChangeUserPass_Wrong_password);
                // OK stays disabled after a wrong current password until a password-changed event
                // enables it again.
                _xMainOKButton.IsEnabled = false;
                return;
            }

            // The match check runs before the length check, so "abc" and "abd" report a mismatch,
            // while "abcde" typed twice reports too short.
            if (!tbPassword1.Password.Equals(tbPassword2.Password))
            {
                MessageBox.Show(Properties.Resources.ChangeUserPass_Password_do_not_match);
                tbPassword2.SelectAll();
                tbPassword1.Focus();
                tbPassword1.SelectAll();
                return;
            }
            else if (tbPassword1.Password.Length < 6)
            {
                MessageBox.Show(Properties.Resources.ChangeUserPass_Password_too_short);
                tbPassword2.SelectAll();
                tbPassword1.Focus();
                tbPassword1.SelectAll();
                return;
            }

            // The new password is always stored MD5-crypted, so afterwards this user's check takes
            // the "$1$" branch.
            string newPassword = MD5Crypt.crypt(tbPassword1.Password);
            UserLogin.User.Password = newPassword;
            // The user as just read is stored, not the one read at login, so what has been
            // changed on it since (names, administrator, integrations) is kept.
            user.Password = newPassword;
            ULDataSources.WebService.StoreUser(user);
            this.DialogResult = true;
            this.Close();
        }

        private void tbPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            _xMainOKButton.IsEnabled = !string.IsNullOrEmpty(tbPassword1.Password) && !string.IsNullOrEmpty(tbPassword2.Password);
        }

        private void tbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return focuses whichever new-password box is empty, submits when both are
                // filled, and does nothing when both are empty.
                if (string.IsNullOrEmpty(tbPassword1.Password) && !string.IsNullOrEmpty(tbPassword2.Password))
                {
                    tbPassword1.Focus();
                }
                else if (!string.IsNullOrEmpty(tbPassword1.Password) &&  string.IsNullOrEmpty(tbPassword2.Password))
                {
                    tbPassword2.Focus();
                }
                else if (!string.IsNullOrEmpty(tbPassword1.Password) && !string.IsNullOrEmpty(tbPassword2.Password))
                {
                    btMainOK_Click(sender, e);
                }
            }
        }
    }
}
