/*
 * Collects a password in a modal window owned by whichever window is active. Callers read Password
 * after ShowDialog returns true.
 */
using System.Windows;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// Asks for the password a saved connection does not hold.
    /// </summary>
    public partial class PasswordDialog : Window
    {
        public PasswordDialog()
        {
            InitializeComponent();
            Owner = WindowHelper.GetActiveWindow();
            passwordBox.Focus();
        }

        public string Password
        {
            get { return passwordBox.Password; }
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window with true. Closing it any other way makes
            // ShowDialog return false.
            DialogResult = true;
        }
    }
}
