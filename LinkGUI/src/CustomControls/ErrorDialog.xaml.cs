/*
 * Shows an error modally in one of four layouts: an exception under a generic header, an exception
 * under the caller's header, plain text, or an element the caller supplies. Every constructor
 * chains to the protected base constructor, which builds the window and chooses its owner.
 */
using System;
using System.Windows;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls.Properties;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{
    /// <summary>
    /// Interaction logic for ErrorDialog.xaml
    /// </summary>
    public partial class ErrorDialog : Window
    {
        protected ErrorDialog()
        {
            InitializeComponent();
            // Attaches to the active window. With none, the dialog shows in the taskbar and is
            // centred on screen so it can still be found.
            Owner = WindowHelper.GetActiveWindow();
            if (Owner == null)
            {
                ShowInTaskbar = true;
                WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        }
        internal ErrorDialog(Exception e):this()
        {
            errorHeader.Text = Properties.Resources.ErrorDialog_UnexpectedErrorOccurred;
            errorText.Text = e.Message;
            detailsExpander.Visibility = Visibility.Visible;
            // The expander shows the full exception text: type, message, stack trace and inner
            // exceptions.
            SetDetailText(e);
        }
        internal ErrorDialog(String showError, Exception e):this()
        {
            errorHeader.Text = showError;
            errorText.Text = e.Message;
            detailsExpander.Visibility = Visibility.Visible;
            SetDetailText(e);
        }

        internal ErrorDialog(String errorString) : this()
        {
            errorHeader.Text = errorString;
            // Hidden keeps the layout space while the unused exception message fields stay
            // invisible.
            errorTextLabel.Visibility = Visibility.Hidden;
            errorText.Visibility = Visibility.Hidden;
        }

        internal ErrorDialog(UIElement errorDisplayControl) : this()
        {
            // The header text is collapsed and the supplied element is shown in its place.
            errorHeader.Visibility = Visibility.Collapsed ;
            errorTextLabel.Visibility = Visibility.Hidden;
            errorText.Visibility = Visibility.Hidden;
            errorHeaderInserted.Content = errorDisplayControl;
            errorHeaderInserted.Visibility = Visibility.Visible ;
        }

        private void SetDetailText(Exception e)
        {
            detailBox.Text = e.ToString();
        }
        
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the window that was shown modally.
            this.DialogResult = true;
        }
    }
}
