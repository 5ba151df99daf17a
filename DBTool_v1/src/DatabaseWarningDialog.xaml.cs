/*
 * Modal message dialog: OK closes it with a true result, and the cancel button can be hidden.
 */
namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
	using System.Windows;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

	public partial class DatabaseWarningDialog
	{
        /// <summary>
        /// Keeps the message text that the XAML defines.
        /// </summary>
        public DatabaseWarningDialog(Window owner)
        {
            Owner = owner;
            InitializeComponent();
        }

		public DatabaseWarningDialog(Window owner, string warningMessage, bool showCancelButton = true)
		{
            Owner = owner;
			InitializeComponent();
			XMessageLabel.Text = warningMessage;

			if (!showCancelButton)
			{
				// Collapsed removes the button from the layout as well as hiding it.
				XCancelButton.Visibility = Visibility.Collapsed;
			}
		}

		private void _xOkButton_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
	}
}
