/*
 * Shows the selected message's payload as a formatted preview in an embedded web browser, and only
 * builds the preview while the control is visible. The Loaded event and the DataContextChanged
 * event of the element named dummy both call LoadPage. A selection change clears _currentIsLoaded
 * so the next call rebuilds the view, and calls after a successful load do nothing. LoadPage
 * fetches the payload bytes and shows a small HTML notice when they are missing or oversized.
 * Otherwise it deserializes the message and streams its preview into the browser, with an error
 * notice if that throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using System.IO;
using Galbemex.Samhandling.Link.LinkGUI.Message.Properties;
using System.Web;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageDisplayFormattedPayloadControl : MessageUserControlBase
    {
        /// <summary>
        /// Set only after a preview was streamed without an exception; notices for a missing,
        /// oversized or failing payload leave it false, so the next LoadPage call tries again.
        /// </summary>
        private bool _currentIsLoaded;
        private readonly string noPayload = "<p style=\"font-family:Tahoma;font-size:70%\">" + Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_NoPayloadFound + "</p>";
        /// <summary>
        /// The resource text is HTML-encoded before being wrapped in the styled paragraph.
        /// </summary>
        private readonly string payloadTooBig = "<p style=\"font-family:Tahoma;font-size:70%\">" + HttpUtility.HtmlEncode(Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_MessageTooBig) + "</p>";
        /// <summary>
        /// Composite format string; LoadPage's catch block fills {0} with the exception message.
        /// </summary>
        private readonly string unableToViewMessage = "<p style=\"font-family:Tahoma;font-size:70%\">" + Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_UnableToViewMessage + "<br><br>" + Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_Error + ": {0} </p>";
        private ULMessageContents _currentMessageContents;

        public MessageDisplayFormattedPayloadControl()
        {
            InitializeComponent();

            // NaN is WPF's Auto size, so the control takes its size from its content and container
            // rather than a fixed value.
            Width = double.NaN;
            Height = double.NaN;

            // Selection changes are detected through the element named dummy, not through this
            // control's own DataContextChanged.
            dummy.DataContextChanged += SelectedMessageChanged;

            Loaded += MessageDisplayFormattedPayloadControl_Loaded;
        }

        private void MessageDisplayFormattedPayloadControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadPage();
        }

        private void SelectedMessageChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _currentIsLoaded = false;
            LoadPage();
        }

        private void LoadPage()
        {
            // While hidden, nothing is fetched; the work waits for the next Loaded or dummy
            // data-context change.
            if (!IsVisible)
                return;

            if (_currentIsLoaded)
                return;

            // Cleared first so a DataContext that is not an ActiveMessage leaves no contents from
            // the previous message.
            _currentMessageContents = null;

            var msg = DataContext as ActiveMessage;

            if (msg == null)
                return;

            _currentMessageContents = msg.GetPayloadContents(Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.VisualUtilities.FindParent<Window>(this));

            if (_currentMessageContents == null)
            {
                webBrowserFormattedMessage.NavigateToString(noPayload);
                return;
            }

            if (_currentMessageContents.MessageContents == null)
            {
                webBrowserFormattedMessage.NavigateToString(noPayload);
                return;
            }

            // 10485760 is 10 × 1024 × 1024 bytes; a payload of exactly 10485760 bytes is still
            // previewed, one of 10485761 bytes gets the too-big notice.
            if (_currentMessageContents.MessageContents.GetLength(0) > 10485760)
            {
                webBrowserFormattedMessage.NavigateToString(payloadTooBig);
                return;
            }

            // Saved so the finally block restores whatever override was active before, including
            // none.
            var currentCursor = Mouse.OverrideCursor;

            try
            {
                Mouse.OverrideCursor = Cursors.Wait;

                var stream = new MemoryStream(_currentMessageContents.MessageContents);
                IMessage message = MessageSerializer.DeserializeMessageAutoDetect(stream, false);

                webBrowserFormattedMessage.NavigateToStream(message.PreviewStream());

                // Reached only if deserializing and navigation did not throw.
                _currentIsLoaded = true;
            }
            catch (Exception e)
            {
                webBrowserFormattedMessage.NavigateToString(string.Format(unableToViewMessage, e.Message));
            }
            finally
            {
                Mouse.OverrideCursor = currentCursor;
            }
        }
    }
}
