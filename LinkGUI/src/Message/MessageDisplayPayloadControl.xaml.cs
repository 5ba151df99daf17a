/*
 * Shows the selected message's payload as raw text in a text box, pretty-printed when it parses as
 * XML, and handles the save and Base64-view commands. The text box's Loaded event and the
 * DataContextChanged event of dummy call DisplayRawPayload. A selection change clears
 * _currentIsLoaded, and the method returns early while hidden or already loaded. Early returns for
 * a missing message, missing contents or an oversized payload leave the flag false. Once the try
 * block is entered, the finally block marks the payload loaded even if a step throws, so it is not
 * read again until the selection changes.
 */
using System;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using System.Xml;
using Galbemex.Samhandling.Link.LinkGUI.Message.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class MessageDisplayPayloadControl : MessageUserControlBase
    {
        private bool _currentIsLoaded;
        private ULMessageContents _currentMessageContents;

        public MessageDisplayPayloadControl()
        {
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;

            dummy.DataContextChanged += SelectedMessageChanged;
            txtRawMessage.Loaded += txtRawMessage_Loaded;
        }

        private void txtRawMessage_Loaded(object sender, RoutedEventArgs e)
        {
            DisplayRawPayload();
        }

        private void SelectedMessageChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _currentIsLoaded = false;
            DisplayRawPayload();
        }

        private void DisplayRawPayload()
        {
            if (!IsVisible)
                return;

            if (_currentIsLoaded)
                return;

            // Set before any check so every early return below leaves this placeholder; only the
            // oversized case replaces it.
            txtRawMessage.Text = Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_NoPayloadFound;
            _currentMessageContents = null;

            if (ActiveMessage == null)
                return;

            _currentMessageContents = ActiveMessage.GetPayloadContents(Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.VisualUtilities.FindParent<Window>(this));

            if (_currentMessageContents == null)
                return;

            if (_currentMessageContents.MessageContents == null)
                return;

            // Same 10 MiB limit as the formatted view: 10485760 bytes pass, 10485761 do not.
            if (_currentMessageContents.MessageContents.GetLength(0) > 10485760)
            {
                txtRawMessage.Text = Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.Common_MessageTooBig;
                return;
            }

            try
            {
                MemoryStream m = new MemoryStream(_currentMessageContents.MessageContents);

                // If indenting throws, the empty catch swallows it and execution falls through to
                // the plain-text display below.
                if (m.IsXml())
                {
                    try
                    {
                        txtRawMessage.Text = GetIndentedXML(m);

                        return;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Rewound because the XML check or the failed parse may have moved the position;
                // the raw text must start at byte zero.
                m.Position = 0;

                // ISO-8859-1 maps every byte to exactly one character, so any byte sequence
                // decodes without error; a UTF-8 "é" (bytes C3 A9) therefore appears as the two
                // characters "Ã©".
                txtRawMessage.Text = Encoding.GetEncoding("ISO-8859-1").GetString(m.ReadAll());
            }
            finally
            {
                // In finally, so an exception thrown while decoding still marks the message as
                // loaded.
                _currentIsLoaded = true;
            }
        }

        /// <summary>
        /// Parses the payload into an XmlDocument and writes it back with indentation into a
        /// separate stream. It tries to keep the encoding named near the start of the payload, then
        /// returns the text read from the new stream. Parse errors propagate to the caller.
        /// </summary>
        private static string GetIndentedXML(MemoryStream memoryStream)
        {
            XmlDocument tokenDoc = new XmlDocument();
            // With no resolver, external resources such as referenced DTDs are not fetched while
            // loading.
            tokenDoc.XmlResolver = null;

            tokenDoc.Load(memoryStream);

            MemoryStream memoryStreamIndent = new MemoryStream();

            XmlWriterSettings settings = new XmlWriterSettings();

            try
            {
                // Payloads shorter than 70 bytes skip this step, and the writer keeps the
                // XmlWriterSettings default encoding, UTF-8.
                if (memoryStream.Length >= 70)
                {
                    memoryStream.Position = 0;

                    // The first 70 bytes, read as ASCII, are enough to hold a typical declaration
                    // such as <?xml version="1.0" encoding="ISO-8859-1"?> (38 characters). Any
                    // failure while reading or parsing it is ignored, so the default encoding
                    // stays.
                    var firstline = Encoding.ASCII.GetString(memoryStream.Read(70), 0, 70);

                    settings.Encoding = firstline.GetXmlEncoding();
                }
            }
            catch (Exception)
            {
            }

            settings.Indent = true;

            // Disposing the writer flushes all output into memoryStreamIndent before it is read
            // back.
            using (XmlWriter xmlWriter = XmlWriter.Create(memoryStreamIndent, settings))
            {
                tokenDoc.WriteTo(xmlWriter);
            }

            memoryStream.Position = 0;

            return memoryStreamIndent.ReadXml();
        }

        private void SavePayload_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // With no message selected, the command does nothing.
            if (ActiveMessage == null)
                return;

            ActiveMessage.SavePayload();
        }

        /// <summary>
        /// When no message exists, Handled stays false and CanExecute keeps its default of false,
        /// so the command is disabled and the event keeps routing.
        /// </summary>
        private void SavePayload_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ActiveMessage == null)
                return;

            e.CanExecute = ActiveMessage.HasPayloadContents;
            e.Handled = true;
        }

        private void ShowPayloadBase64_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ActiveMessage == null)
                return;

            // The Base64 view receives the parent window from GetParentWindow.
            ActiveMessage.ShowPayloadBase64(GetParentWindow());
        }

        private void ShowPayloadBase64_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (ActiveMessage == null)
                return;

            e.CanExecute = ActiveMessage.HasPayloadContents;
            e.Handled = true;
        }
    }
}
