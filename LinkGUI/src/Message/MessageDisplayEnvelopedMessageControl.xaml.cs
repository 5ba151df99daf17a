/*
 * Shows the enveloped form of the active message as ASCII text. It loads the text lazily: only
 * while the control is visible, and at most once per selected message, which _currentIsLoaded
 * tracks. A change of the dummy element's DataContext marks a new selection, clears the flag and
 * tries again, and the text box's Loaded event retries when it first appears. The save and
 * show-Base64 commands pass the work to ActiveMessage and are enabled only when it has enveloped
 * contents.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Galbemex.Samhandling.Link.LinkBusiness;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

// ReSharper disable once CheckNamespace
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Interaction logic for MessageDisplayEnvelopedMessageControl.xaml
    /// </summary>
    public partial class MessageDisplayEnvelopedMessageControl : MessageUserControlBase, IComponentConnector
    {
        public MessageDisplayEnvelopedMessageControl()
        {
            InitializeComponent();
            // Remove auto resizing ... 
            Width = double.NaN;
            Height = double.NaN;
            dummy.DataContextChanged += SelectedMessageChanged;
            txtRawMessage.Loaded += txtRawMessage_Loaded;
        }

        void txtRawMessage_Loaded(object sender, RoutedEventArgs e)
        {
            DisplayRawMessage();
        }

        private void SelectedMessageChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Clearing the flag makes the next DisplayRawMessage load the newly selected message
            // instead of keeping the old text.
            _currentIsLoaded = false;
            DisplayRawMessage();
        }

        /// <summary>
        /// Set only after text has been shown, so a missing or oversized message is tried again on
        /// the next trigger.
        /// </summary>
        private bool _currentIsLoaded;

        private ULMessageContents _currentMessageContents;

        private void DisplayRawMessage()
        {
            if (!IsVisible) return;
            if (_currentIsLoaded) return;

            // The not-found text is written first and stays whenever a later check returns early.
            txtRawMessage.Text = Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_EnvelopedMessageNotFound; 
            _currentMessageContents = null;

            if (ActiveMessage == null) return;

            // The window found by walking up the parent chain is passed to GetEnvelopedContents.
            _currentMessageContents = ActiveMessage.GetEnvelopedContents(this.FindParent<Window>());

            if (_currentMessageContents == null) return;
            if (_currentMessageContents.MessageContents == null) return;

            // The limit is 1048576 × 10 = 10,485,760 bytes (10 MiB); a larger message shows the
            // too-big text and leaves the flag false.
            if (_currentMessageContents.MessageContents.GetLength(0) > 1048576 * 10)
            {
                txtRawMessage.Text = Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_MessageTooBig;
                return;
            }

            if (_currentMessageContents.MessageContents != null)
            {
                // Encoding.ASCII turns every byte above 127 into '?'.
                txtRawMessage.Text = (Encoding.ASCII.GetString(_currentMessageContents.MessageContents));
                _currentIsLoaded = true;
            }
        }

        private void SaveEnveloped_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ActiveMessage == null) return;

            ActiveMessage.SaveEnveloped();
        }

        private void SaveEnveloped_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // With no message, CanExecute keeps its default of false and the event is not handled,
            // so it keeps routing to parent elements.
            if (ActiveMessage == null) return;
            e.CanExecute = ActiveMessage.HasEnvelopedContents;
            e.Handled = true;
        }

        private void ShowEnvelopedBase64_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ActiveMessage == null) return;
            ActiveMessage.ShowEnvelopedBase64(GetParentWindow());
        }

        private void ShowEnvelopedBase64_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ActiveMessage == null) return;
            e.CanExecute = ActiveMessage.HasEnvelopedContents;
            e.Handled = true;
        }
    }
}
