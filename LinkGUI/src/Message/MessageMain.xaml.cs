/*
 * Hosts the message list and sets a fresh ActiveMessage as DataContext, which child controls
 * inherit unless they set their own. F5, or R with only Ctrl held, refetches the list.
 */
using System.Windows;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Message.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Interaction logic for MessageMain.xaml
    /// </summary>
    public partial class MessageMain
    {
        public MessageMain()
        {
            InitializeComponent();
            KeyDown += MessageMain_KeyDown;
            DataContext = new ActiveMessage();
        }

        /// <summary>
        /// Ctrl+R needs Control as the only modifier, so Ctrl+Shift+R and a plain R do nothing.
        /// </summary>
        private void MessageMain_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.F5:
                    messageListControl.RefreshList();
                    break;
                case Key.R:
                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        messageListControl.RefreshList();
                    }
                    break;
            }
        }
    }
}
