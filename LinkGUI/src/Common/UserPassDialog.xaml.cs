/*
 * Dialog that either unlocks the session for the already logged-in user or logs a new user in,
 * depending on whether UserLogin.User is set. In unlock mode the user name is filled in and its
 * box disabled, and only the password is checked. In login mode the name is looked up among the
 * backend's users; on success that user becomes UserLogin.User and their login date is updated. A
 * failed check shows an error and disables OK until either field changes again. Pressing Return in
 * one field moves focus to the other when that one is still empty.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Common
{
    public partial class UserPassDialog
    {

        private readonly IGalbemexLinkService _backend;

        public UserPassDialog(IGalbemexLinkService backend)
        {
            _backend = backend;

            InitializeComponent();

            Owner = WindowHelper.GetActiveWindow();
            if (Owner == null)
                ShowInTaskbar = true;

            if (UserLogin.User != null)
            {
                Title = Properties.Resources.UserPassDialog_UnlockHeader;
                headerControl.HeaderText = Properties.Resources.UserPassDialog_UnlockHeader;
                tbUsername.Text = UserLogin.User.Username;
                tbUsername.IsEnabled = false;
                tbPassword.Focus();
            }
            else
            {
                tbUsername.Focus();
            }
        }

        /// <summary>
        /// Error paths disable OK; textbox_TextChanged re-enables it once both fields hold text
        /// after the next edit.
        /// </summary>
        private void InvalidUsername()
        {
            tbUsername.Focus();
            DialogHandler.Error(Properties.Resources.User_LoginErrorUsername);
            _xMainOKButton.IsEnabled = false;
        }

        private void InvalidPassword()
        {
            tbPassword.Focus();
            DialogHandler.Error(Properties.Resources.User_LoginErrorPassword);
            _xMainOKButton.IsEnabled = false;
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (UserLogin.User != null)
            {
                // Names compare case-insensitively, so "Admin" matches "admin".
                if (UserLogin.User.Username.ToLower() != tbUsername.Text.ToLower())
                {
                    InvalidUsername();
                    return;
                }
                if (!ValidatePassword(UserLogin.User))
                {
                    InvalidPassword();
                    return;
                }

            }
            else
            {
                string username = tbUsername.Text;
                // Case-insensitive lookup; if two users differ only by case, the first one
                // returned by GetUsers wins.
                var user = _backend.GetUsers().Where(a => a.Username.ToLower() == username.ToLower()).FirstOrDefault();
                if (user == null)
                {
                    InvalidUsername();
                    return;
                }

                if (!ValidatePassword(user))
                {
                    InvalidPassword();
                    return;
                }

                UserLogin.User = user;
                _backend.UpdateUserLoginDate(user.UserId);
            }
            DialogResult = true;
        }

        private bool ValidatePassword(User user)
        {
            // Stored values with the "$1$" prefix are MD5-crypt hashes checked through
            // MD5Crypt.validate; any other stored value must equal the typed password exactly.
            if (user.Password.StartsWith("$1$"))
            {
                if (!Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1.MD5Crypt.validate(tbPassword.Password, user.Password))
                {
                    return false;
                }
            }
            else
            {
                if (user.Password != tbPassword.Password)
                {
                    return false;
                }
            }

            return true;
        }

        private void textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _xMainOKButton.IsEnabled = !(string.IsNullOrEmpty(tbUsername.Text) || string.IsNullOrEmpty(tbPassword.Password));
        }


        private void tbPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // PasswordBox raises no TextChanged, so its change is routed to the same check; the
            // null arguments are not used.
            textbox_TextChanged(null, null);
        }

        private void tbUsername_KeyDown(object sender, KeyEventArgs e)
        {
            // Return on a filled name with an empty password moves on to the password; the mirror
            // rule sits in tbPassword_KeyDown.
            if (e.Key == Key.Return && !string.IsNullOrEmpty(tbUsername.Text) && string.IsNullOrEmpty(tbPassword.Password))
            {
                tbPassword.Focus();
            }
        }

        private void tbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && string.IsNullOrEmpty(tbUsername.Text) && !string.IsNullOrEmpty(tbPassword.Password))
            {
                tbUsername.Focus();
            }
        }


    }
}
