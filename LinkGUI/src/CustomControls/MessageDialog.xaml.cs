/*
 * Shows a message modally with an OK button, and the markup binds to the message string set as
 * DataContext. With an active window, the dialog becomes that window's child and takes the caption
 * as its title. Without one, it appears in the taskbar, centred, with a fixed application name
 * before the caption.
 */
using System.Windows;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// Interaction logic for MessageDialog.xaml
    /// </summary>
    public partial class MessageDialog : Window
    {
        public MessageDialog(string caption, string message)
        {
            DataContext = message;
            InitializeComponent();
            Owner = WindowHelper.GetActiveWindow();
            if (Owner == null)
            {
                ShowInTaskbar = true;
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
                Title = string.Format("Galbemex Samhandling Link - {0}", caption);
            }
            else
            {
                Title = caption;
            }
        }

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
