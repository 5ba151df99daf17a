/*
 * Dialog for viewing and replacing the serial key held by the backend service. The constructor
 * loads the current key into the text box, and the key can then be typed or loaded from a chosen
 * file. The validity check on the text enables or disables both the OK and the view buttons. OK
 * saves the key only when it differs from the backend's value, then raises the static
 * SerialChanged event. The view button opens a details dialog owned by this one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Microsoft.Win32;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

namespace Galbemex.Samhandling.Link.LinkGUI.Common
{
    public partial class SerialKeyDialog
    {
        private readonly IGalbemexLinkService _backend;

        /// <summary>
        /// Static, so subscribers hear about a key saved from any instance of this dialog.
        /// </summary>
        public static event EventHandler<EventArgs> SerialChanged;

        public SerialKeyDialog(IGalbemexLinkService backend)
        {
            _backend = backend;

            InitializeComponent();

            // With no active window to own it, the dialog gets its own taskbar entry so it still
            // appears in the taskbar.
            Owner = WindowHelper.GetActiveWindow();
            if (Owner == null)
                ShowInTaskbar = true;

            _xSerialKeyTextBox.Text = _backend.getSerialKey();
        }

        private void btMainOK_Click(object sender, RoutedEventArgs e)
        {
            if (!WindowValidator.Validate(this))
                return;

            // An unchanged key is not written back and raises no event; either way the dialog
            // closes with a true result.
            if (_xSerialKeyTextBox.Text != _backend.getSerialKey())
            {
                _backend.setSerialKey(_xSerialKeyTextBox.Text);
                OnSerialChanged(new EventArgs());
            }
            DialogResult = true;
        }

        private void _xViewCertButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(_xSerialKeyTextBox.Text))
                return;            

            ViewSerialKeyDialog dialog = new ViewSerialKeyDialog(_xSerialKeyTextBox.Text, this);
            dialog.ShowDialog();
        }

        private void _xSelectFileButton_Click(object sender, RoutedEventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Filter = "All files (*.*)|*.*";
            ofd.CheckFileExists = true;

            if (ofd.ShowDialog() != true)
                return;

            if (ofd.FileNames[0] == null)
                return;

            // Stays null if reading fails, so the text box keeps its old text after the error is
            // shown.
            string key = null;
            try
            {
                key = FileHelper.ReadFile(ofd.FileName);
            }
            catch (Exception ex)
            {
                DialogHandler.Error(ex);
            }
            if (key != null)
            {
                _xSerialKeyTextBox.Text = key;
            }
        }

        private void _xSerialKeyTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            _xMainOKButton.IsEnabled = LinkBusiness.Serial.SerialWrapper.IsValidSerial(_xSerialKeyTextBox.Text) ;

            _xViewCertButton.IsEnabled = LinkBusiness.Serial.SerialWrapper.IsValidSerial(_xSerialKeyTextBox.Text);
        }

        protected virtual void OnSerialChanged(EventArgs e)
        {
            EventHandler<EventArgs> handler = SerialChanged;
            if (handler != null)
                handler(this, e);
        }
    }
}
