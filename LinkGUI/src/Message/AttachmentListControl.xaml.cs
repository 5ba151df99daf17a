/*
 * Lists the attachments of the message header set as DataContext, fetching them from the web
 * service, and opens attachments in their own message windows. The Loaded and DataContextChanged
 * events both drive loading through LoadData, and _currentIsLoaded stops repeated fetches for the
 * same DataContext. The current selection is exposed through the SelectedAttachment dependency
 * property and is restored by message id after each refresh.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Message.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    public partial class AttachmentListControl : UserControl
    {
        //Fields
        bool _currentIsLoaded;
        /// <summary>
        /// Id of the last selected attachment. It is kept across refreshes and left unchanged when
        /// nothing is selected at refresh time.
        /// </summary>
        private int _selectedAttachmentMessageMasterId;
        public AttachmentListControl()
        {
            InitializeComponent();

            // NaN width and height let the control size itself to its content and layout.
            this.Width = double.NaN;
            this.Height = double.NaN;

            this.DataContextChanged += new DependencyPropertyChangedEventHandler(AttachmentListControl_DataContextChanged);
            this.Loaded += new RoutedEventHandler(AttachmentListControl_Loaded);
        }

        private void AttachmentListControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
        }

        void AttachmentListControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A new DataContext invalidates the loaded list.
            _currentIsLoaded = false;
            LoadData();
        }

        /// <summary>
        /// Skips work while the control is invisible or already loaded. A header with no
        /// attachments clears the list but is not marked loaded, so the next Loaded event checks
        /// again.
        /// </summary>
        private void LoadData()
        {
            if (!this.IsVisible)
                return;

            if (_currentIsLoaded)
                return;

            if (DataContext == null)
            {
                ClearList();
                return;
            }

            if (((ULMessageHeader)DataContext).AttachmentCount > 0)
            {
                RefreshList();
                _currentIsLoaded = true;
            }
            else
            {
                ClearList();
            }
        }

        private void ClearList()
        {
            attachmentListView.ItemsSource = null;
        }
        #region Properties

        public static DependencyProperty SelectedAttachmentProperty =
            DependencyProperty.Register("SelectedAttachment", typeof(ULMessageHeader), typeof(AttachmentListControl));

        public ULMessageHeader SelectedAttachment
        {
            get { return (ULMessageHeader)GetValue(SelectedAttachmentProperty); }
            set { SetValue(SelectedAttachmentProperty, value); }
        }

        #endregion

        private void messageListView_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            OpenMessagewindow(attachmentListView.SelectedItem as ULMessageHeader);
            // Marks the event handled so the double-click does not reach handlers further up the
            // tree.
            e.Handled = true;
        }

        private void attachmentListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only a single selection is exposed; no selection or several selected items give
            // null.
            if (attachmentListView.SelectedItems.Count == 1)
                SelectedAttachment = attachmentListView.SelectedItem as ULMessageHeader;
            else
                SelectedAttachment = null;
        }

        /// <summary>
        /// Remembers the current selection, replaces the items with a fresh list from the server,
        /// then reselects the remembered id. If that id is no longer present, SelectedAttachment is
        /// cleared.
        /// </summary>
        public void RefreshList()
        {
            SaveSelectedAttachment();
            var message = DataContext as ULMessageHeader;
            if (message == null)
                ClearList();
            else
                attachmentListView.ItemsSource = ULDataSources.WebService.GetMessageAttachmentsList((ULMessageMasterId)message.MessageMasterId);
            SelectSavedAttachment();
        }

        private void SaveSelectedAttachment()
        {
            var messageHeader = attachmentListView.SelectedItem as ULMessageHeader;
            if (messageHeader != null)
                _selectedAttachmentMessageMasterId = messageHeader.MessageMasterId;
        }

        private void SelectSavedAttachment()
        {
            var matchingMessage = ListViewHelper.SelectUniqueId(attachmentListView, _selectedAttachmentMessageMasterId);
            if (!matchingMessage)
                SelectedAttachment = null;
        }

        private void menuitemOpen_Click(object sender, RoutedEventArgs e)
        {
            // If more than five items are selected, none are opened and an error is shown. Five or
            // fewer each open in their own window.
            if (attachmentListView.SelectedItems.Count > 5)
            {
                DialogHandler.Error(Properties.Resources.AttachmentListControl_NotOpenMoreThan5);
                return;
            }

            foreach (var item in attachmentListView.SelectedItems)
            {
                var messageHeader = item as ULMessageHeader;
                OpenMessagewindow(messageHeader);
            }
        }

        /// <summary>
        /// Ignores null, for example a double-click when nothing is selected.
        /// </summary>
        private static void OpenMessagewindow(ULMessageHeader messageHeader)
        {
            if (messageHeader == null)
                return;
            var window = new MessageWindow(messageHeader);
            window.Show();
        }
    } 
}
