using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    public partial class UserControlDialog : Window
    {
        /// <summary>
        /// The hosted control goes in row 0, above the OK button. Clearing fixed sizes lets
        /// SizeToContent fit the window to the control's own desired size.
        /// </summary>
        public UserControlDialog(UserControl c)
        {
            InitializeComponent();
            //we need this to get the tooltip to be shown on the whole control and not just the part of the control where the textframe actually is
            c.Width = double.NaN;
            c.Height = double.NaN;
            c.VerticalAlignment = VerticalAlignment.Stretch;
            c.HorizontalAlignment = HorizontalAlignment.Stretch;

            Grid.SetRow(c, 0);
            layoutRoot.Children.Add(c);
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Valid only when the window was opened with ShowDialog; setting it also closes the
            // window.
            this.DialogResult = true;
        }
    }
}
