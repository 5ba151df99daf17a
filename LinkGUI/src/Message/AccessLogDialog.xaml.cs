/*
 * Shows a modal dialog, attached to the given owner window, that asks the user for a reason:
 * either a preset reason from resources or one typed into a text box. On OK the window is
 * validated first, then GivenReason is filled from whichever radio button is checked and
 * DialogResult is set. The two Checked handlers enable the text box only while the own-reason
 * option is selected.
 */
using System.Windows;
using System.Windows.Markup;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

// ReSharper disable once CheckNamespace
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Interaction logic for AccessLogDialog.xaml
    /// </summary>
   public partial class AccessLogDialog : Window, IComponentConnector
   {
       public AccessLogDialog(Window owner)
       {
           Owner = owner;
           InitializeComponent();

           // Start with the preset reason selected, so the typed-reason box begins as the inactive
           // choice.
           _xTroubleRadioButton.IsChecked = true;
       }

       public string GivenReason { get; set; }

       private void btMainOK_Click(object sender, RoutedEventArgs e)
       {
           if (!WindowValidator.Validate(this)) return;

           if (_xTroubleRadioButton.IsChecked == true)
               GivenReason = Properties.Resources.AccessLogDialog_DefaultReason;

           if (_xOwnReasonRadioButton.IsChecked == true)
               GivenReason = _xOwnReasonTextBox.Text;

           // Setting DialogResult to true closes the modal window and makes ShowDialog return
           // true.
           DialogResult = true;
       }

       private void _xTroubleRadioButton_Checked(object sender, RoutedEventArgs e)
       {
           _xOwnReasonTextBox.IsEnabled = false;
       }

       private void _xOwnReasonRadioButton_Checked(object sender, RoutedEventArgs e)
       {
           _xOwnReasonTextBox.IsEnabled = true;
       }
   }
}
