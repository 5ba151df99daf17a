/*
 * Modal window that hosts a ConnectionListControl in row 0 of its layout grid and closes with a
 * true result on OK.
 */
using System.Windows;
using System.Windows.Controls;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
    public partial class LoginConnectionsWindow : Window
    {
        public ConnectionListControl connectionListControl;

        public LoginConnectionsWindow(string applicationName, Window owner)
        {
            Owner = owner;
            // Passing this window as owner makes the edit dialogs that the list opens sit over
            // this window. The control is added to LayoutRoot only after InitializeComponent has
            // created it.
            connectionListControl = new ConnectionListControl(applicationName, this);
            connectionListControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            connectionListControl.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            Grid.SetRow(connectionListControl, 0);
            InitializeComponent();

            LayoutRoot.Children.Add(connectionListControl);
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
