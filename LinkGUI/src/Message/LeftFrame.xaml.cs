/*
 * Left-hand navigation for the message module: a tree of message folders. Each selected folder is
 * turned into a box direction and a message status. These are passed to the message list inside a
 * MessageMain that this frame creates and registers in the shared StackWidget. A selection change,
 * F5 and Ctrl+R all go through MessageFolderChanged, so a refresh simply reloads the current
 * folder. When the control becomes visible with nothing selected, the first tree item is selected,
 * which runs the same path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;

// ReSharper disable once CheckNamespace
namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Carries a folder caption together with its box direction and status, the same three values
    /// MessageFolderChanged works out.
    /// </summary>
    public class MessageFolderChangedEventArgs : EventArgs
    {
        public MessageFolderChangedEventArgs(string messageFolderText, enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType)
        {
            MessageFolderText = messageFolderText;
            MessageBoxType = messageBoxType;
            MessageStatusType = messageStatusType;
        }

        public string MessageFolderText { get; set; }
        public enumMessageBoxType MessageBoxType { get; set; }
        public enumMessageStatusType MessageStatusType { get; set; }
    }

    /// <summary>
    /// Interaction logic for LeftFrame.xaml
    /// </summary>
    public partial class LeftFrame : IComponentConnector
    {
        private readonly StackWidget _sw;
        private readonly MessageMain _mm;

        public LeftFrame(StackWidget sw)
        {
            _sw = sw;
            InitializeComponent();
            _mm = new MessageMain();
            // The message view is registered under the key "messageMain1" so the stack widget can
            // show it as this module's main content.
            _sw.AddWidget("messageMain1", _mm);
            messageFolderTreeView.SelectedItemChanged += messageFolderTreeView_SelectedItemChanged;
            // Handled on the user control itself, so key presses that bubble up from the focused
            // tree also trigger a refresh.
            KeyDown += LeftFrame_KeyDown;
        }

        void LeftFrame_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.F5:
                    MessageFolderChanged(messageFolderTreeView.SelectedItem);
                    break;
                case Key.R:
                    // The modifiers must be exactly Control, so Ctrl+Shift+R or Ctrl+Alt+R does
                    // not refresh.
                    if (Keyboard.Modifiers == ModifierKeys.Control)
                    {
                        MessageFolderChanged(messageFolderTreeView.SelectedItem);
                    }
                    break;
            }
        }

        void messageFolderTreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            MessageFolderChanged(e.NewValue);
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // An existing selection is kept, so showing the control again does not move the user
            // back to the first folder.
            if (messageFolderTreeView.SelectedItem != null) return;
            var item = messageFolderTreeView.Items[0] as TreeViewItem;
            // Setting IsSelected raises SelectedItemChanged, which loads this folder through
            // MessageFolderChanged.
            if (item != null) item.IsSelected = true;
        }

        private void MessageFolderChanged(object selectedItem)
        {
            // Null and non-headered items are ignored, because the folder caption comes from the
            // header.
            if (selectedItem == null) return;
            var headeredItemsControl = selectedItem as HeaderedItemsControl;
            if (headeredItemsControl == null) return;
            var messageFolderText = headeredItemsControl.Header.ToString();
            // new on an enum gives its zero value; an item name not listed below keeps these
            // defaults.
            var messageBoxType = new enumMessageBoxType();
            var messageStatusType = new enumMessageStatusType();
            // The item's Name decides both values. For example "itemOutgoingDeviations" gives OUT
            // with Deviation, and "itemIncoming" gives IN with Received.
            switch (headeredItemsControl.Name)
            {
                case "itemIncoming":
                    messageBoxType = enumMessageBoxType.IN;
                    messageStatusType = enumMessageStatusType.Received;
                    break;
                case "itemIncomingDeviations":
                    messageBoxType = enumMessageBoxType.IN;
                    messageStatusType = enumMessageStatusType.Deviation;
                    break;
                case "itemIncomingInProcess":
                    messageBoxType = enumMessageBoxType.IN;
                    messageStatusType = enumMessageStatusType.InProcess;
                    break;
                case "itemIncomingProcessed":
                    messageBoxType = enumMessageBoxType.IN;
                    messageStatusType = enumMessageStatusType.Processed;
                    break;
                case "itemIncomingDeleted":
                    messageBoxType = enumMessageBoxType.IN;
                    messageStatusType = enumMessageStatusType.Deleted;
                    break;
                case "itemOutgoing":
                    messageBoxType = enumMessageBoxType.OUT;
                    messageStatusType = enumMessageStatusType.Received;
                    break;
                case "itemOutgoingDeviations":
                    messageBoxType = enumMessageBoxType.OUT;
                    messageStatusType = enumMessageStatusType.Deviation;
                    break;
                case "itemOutgoingInProcess":
                    messageBoxType = enumMessageBoxType.OUT;
                    messageStatusType = enumMessageStatusType.InProcess;
                    break;
                case "itemOutgoingProcessed":
                    messageBoxType = enumMessageBoxType.OUT;
                    messageStatusType = enumMessageStatusType.Processed;
                    break;
                case "itemOutgoingDeleted":
                    messageBoxType = enumMessageBoxType.OUT;
                    messageStatusType = enumMessageStatusType.Deleted;
                    break;
            }
            // The search box is hidden and shows the localized "search in" text, a space and the
            // folder caption instead.
            _mm.messageListControl.messageSimpleSearchControl.HideSearchBoxAndSetText(Galbemex.Samhandling.Link.LinkGUI.Message.Properties.Resources.MessageSimpleSearchControl_SearchIn + " " + messageFolderText);
            // The message list reloads for the chosen direction and status, with the caption used
            // as its label.
            _mm.messageListControl.MessageFolderChanged(messageBoxType, messageStatusType, messageFolderText);
        }
    }
}
