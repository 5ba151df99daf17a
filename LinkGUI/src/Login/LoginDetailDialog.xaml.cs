/*
 * Dialog that lets the user edit a copy of a ServiceConnection, so cancelling leaves the caller's
 * object untouched. OK first runs WindowValidator and requires a name. It then carries the copy's
 * values over to the original and closes with a true result.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
    public partial class LoginDetailDialog : Window
    {
        private ServiceConnection _originalObject;
        private ServiceConnection _clonedConnection;
        public LoginDetailControl DetailControl;

        public LoginDetailDialog(ServiceConnection serviceConnection, Window owner)
        {
            Owner = owner;
            _originalObject = serviceConnection;
            _clonedConnection = Cloner.Clone(_originalObject);
            DetailControl = new LoginDetailControl(_clonedConnection);
            DetailControl.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            DetailControl.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            DetailControl.Margin = new Thickness(0, 6, 0, 0);
            // Placed in row 1 of the layout grid, below the XAML content.
            Grid.SetRow(DetailControl, 1);
            InitializeComponent();

            LayoutRoot.Children.Add(DetailControl);
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {

            if (!WindowValidator.Validate(this))
                return;
            if (string.IsNullOrEmpty(_clonedConnection.Name))
            {
                CustomControls.DialogHandler.Error("Please enter a name for this service connection");
                return;
            }
            // Reached only after both checks pass, so a failed validation or an empty name keeps
            // the dialog open and leaves the original unchanged.
            Cloner.CopyProperties(_originalObject, _clonedConnection);
            DialogResult = true;
        }
    }
}
