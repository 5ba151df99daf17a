/*
 * Shows the raw XML payload of the active ebXML message in a text box, loaded only when needed.
 * Loading starts when the text box is loaded or when the dummy element's data context changes, and
 * only while the control is visible. The _currentIsLoaded flag stops the message from being
 * fetched and parsed again until the selection changes.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml.Linq;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Message.Properties;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageDisplayEbXmlMessageControl : MessageUserControlBase, IComponentConnector
    {
        private bool _currentIsLoaded;

        private ULMessageContents _currentMessageContents;

        public MessageDisplayEbXmlMessageControl()
        {
            InitializeComponent();
            dummy.DataContextChanged += SelectedMessageChanged;
            txtRawMessage.Loaded += txtRawMessage_Loaded;
        }

        private void txtRawMessage_Loaded(object sender, RoutedEventArgs e)
        {
            DisplayRawMessage();
        }

        private void SelectedMessageChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Clearing the flag forces the newly selected message to load.
            _currentIsLoaded = false;
            DisplayRawMessage();
        }

        /// <summary>
        /// Displays the message content
        /// </summary>
        private void DisplayRawMessage()
        {
            // Returns without setting the flag, so the Loaded handler can still load the message
            // once the control is shown.
            if (!IsVisible)
                return;

            if (_currentIsLoaded)
                return;

            // This text stays unless a payload is found below.
            txtRawMessage.Text = Properties.Resources.Common_EnvelopedMessageNotFound;
            _currentMessageContents = null;

            if (ActiveMessage == null)
                return;

            _currentMessageContents = ActiveMessage.GetEnvelopedContents(this.FindParent<Window>());

            if (_currentMessageContents == null)
                return;

            if (_currentMessageContents.MessageContents == null)
                return;

            // Messages above 10 MiB (10,485,760 bytes) are not parsed. The flag stays false, so
            // the next trigger tries again.
            if (_currentMessageContents.MessageContents.GetLength(0) > 10*1024*1024)
            {
                txtRawMessage.Text = Properties.Resources.Common_MessageTooBig;
                return;
            }

            if (_currentMessageContents.MessageContents != null)
            {
                MimeMessage x = new MimeMessage(new MemoryStream(_currentMessageContents.MessageContents, false), null);
                // Only a MIME message with exactly two attachments is shown, using the first
                // attachment. Otherwise the not-found text stays, yet the message still counts as
                // loaded.
                if (x.Attachments.Count == 2)
                {
                    string xmlMessage = string.Empty;
                    using (MemoryStream memStream = new MemoryStream())
                    {
                        StreamHelper.CopyTo(x.Attachments[0].GetAttachment(), memStream);
                        // Decoded as ASCII, so any byte above 127 appears as '?'.
                        xmlMessage = System.Text.Encoding.ASCII.GetString(memStream.ToArray());
                    }
                    //try to pretty print the xml file
                    try
                    {
                        // Parsing and re-serializing indents the XML; if the text is not
                        // well-formed, it is shown unchanged.
                        XDocument doc = XDocument.Parse(xmlMessage);
                        xmlMessage = doc.ToString();
                    }
                    catch (Exception)
                    {
                    }

                    txtRawMessage.Text = xmlMessage;
                }

                _currentIsLoaded = true;
            }
        }
    }
}
