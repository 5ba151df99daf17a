/*
 * Shows one page of message headers for the chosen folder (incoming or outgoing box plus a
 * status), with optional search text and per-box receipt filtering, and passes the selected header
 * to the ActiveMessage found in DataContext. MessageFolderChanged and SearchRequestedHandler reset
 * the page to the first one and call RefreshList. RefreshList picks the visible ListView, asks the
 * web service for 500 headers starting at the current page, applies the receipt filters and
 * reselects the message chosen before. Selection changes are held back by a 200 ms timer before
 * ActiveMessage is updated. Context menu and command handlers work on the selected rows through
 * ActiveMessage or web service calls, and most of them refresh afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Samhandling.Link.LinkGUI.Message.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Message
{
    /// <summary>
    /// Interaction logic for MessageListControl.xaml
    /// </summary>
    public partial class MessageListControl : ULUserControl
    {
        /// <summary>
        /// Page size sent to the service, and the threshold NextPage uses: a page with fewer
        /// headers than this is treated as the last one.
        /// </summary>
        const int listCount = 500;
        /// <summary>
        /// RefreshList points this at the ListView of the current box, and it stays null until the
        /// first refresh; the double-click, timer tick and menu handlers all read their selection
        /// from it.
        /// </summary>
        private ListView activeListView = null;
        /// <summary>
        /// Set by MessageFolderChanged. The box type chooses the list view and filter dictionary,
        /// and the status type is sent to the service and decides how Delete behaves.
        /// </summary>
        private enumMessageBoxType _messageBoxType;
        private enumMessageStatusType _messageStatusType;
        private string _currentMessageFolderText = null;
        /// <summary>
        /// Holds the user's text plus any " from:" and " to:" suffixes; it is cleared on every
        /// folder change, so a search only applies to the folder it was made in.
        /// </summary>
        private string _currentSearchFrase = null;

        /// <summary>
        /// MessageMasterId of the last selected header in each box, kept apart so each box
        /// reselects its own message after a refresh or a switch between boxes.
        /// </summary>
        private int _selectedIncomingMessage;
        private int _selectedOutgoingMessage;

        /// <summary>
        /// The last page exactly as the service returned it, before filtering; NextPage counts this
        /// collection, not the filtered rows.
        /// </summary>
        private ObservableCollection<ULMessageHeader> messages;

        /// <summary>
        /// Receipt filter flags per box, where true means show. The constructor fills both
        /// dictionaries with every enumMessageFilteringOption, so the direct key lookups in
        /// SetFilteringOptions find their keys.
        /// </summary>
        private Dictionary<enumMessageFilteringOption, bool> _incomingMessageFilters = new Dictionary<enumMessageFilteringOption, bool>(); 
        private Dictionary<enumMessageFilteringOption, bool> _outgoingMessageFilters = new Dictionary<enumMessageFilteringOption, bool>();

        /// <summary>
        /// Passed to autoRefresh.Enable, whose tick raises AutoRefresh_OnTick and so a full
        /// RefreshList.
        /// </summary>
        private const int autoRefreshInterval = 10;

        public MessageListControl()
        {
            InitializeComponent();
            // When there is no application or main window yet, this hook is skipped, and closing
            // the window will then not stop the timer.
            if (Application.Current != null && Application.Current.MainWindow != null)
            {
                Application.Current.MainWindow.Closed += MainWindow_Closed;
            }
            // NaN lets WPF size the control to its container instead of a fixed size.
            Width = double.NaN;
            Height = double.NaN;

            // Each selection change restarts this timer, and only its tick copies the selection
            // into ActiveMessage.
            _timer = new DispatcherTimer();
            _timer.Interval = TimeSpan.FromMilliseconds(200);
            _timer.Tick += _timer_Tick;
            messageSimpleSearchControl.SearchRequested += SearchRequestedHandler;

            // Has to run before any folder change, because SetFilteringOptions and
            // UpdateFilteringOptions index the dictionaries without checking for the key.
            PopulateFilterDictionaries();
            messageFilterControl.FilteringChanged += FilteringChangedHandler;
            autoRefresh.Enable(autoRefreshInterval); 
        }

        /// <summary>
        /// Detaches the tick handler and stops the timer when the main window closes, then removes
        /// itself from the Closed event.
        /// </summary>
        void MainWindow_Closed(object sender, EventArgs e)
        {
            if (_timer != null)
            {
                _timer.Tick -= _timer_Tick;
                _timer.Stop();
            }
            if (Application.Current.MainWindow != null)
                Application.Current.MainWindow.Closed -= MainWindow_Closed;
        }

        private ActiveMessage ActiveMessage
        {
            get { return DataContext as ActiveMessage; }
        }

        /// <summary>
        /// The dates are appended in invariant yyyy-MM-ddTHH:mm:ss form. For example, "abc" with
        /// only a from date becomes "abc from:" followed by that date. A null phrase with a date
        /// set gives just the suffix, because null concatenates as an empty string.
        /// </summary>
        public void SearchRequestedHandler(object sender, string searchFrase, DateTime? fromDate, DateTime? toDate)
        {
            listPage = 0;
            _currentSearchFrase = searchFrase;

            if (fromDate.HasValue ) 
                _currentSearchFrase += " from:" + fromDate.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            if (toDate.HasValue) 
                _currentSearchFrase += " to:" + toDate.Value.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            RefreshList();
        }

        /// <summary>
        /// The folder fields are assigned before SetFilteringOptions runs. A box type other than
        /// incoming or outgoing therefore throws after the fields have already changed, and the
        /// list is not refreshed.
        /// </summary>
        public void MessageFolderChanged(enumMessageBoxType messageBoxType, enumMessageStatusType messageStatusType, string messageFolderText)
        {
            listPage = 0;
            _messageBoxType = messageBoxType;
            _messageStatusType = messageStatusType;
            _currentMessageFolderText = messageFolderText;

            // Loads the new box's stored flags into the checkboxes, so the incoming and outgoing
            // boxes each keep their own filter choices.
            SetFilteringOptions(messageBoxType);

            _currentSearchFrase = null;
            RefreshList();
        }

        private void messageListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OpenMessagewindow(activeListView.SelectedItem as ULMessageHeader);
            e.Handled = true;
        }

        private DispatcherTimer _timer;
        /// <summary>
        /// Does nothing when DataContext holds no ActiveMessage. Restarting a running timer means a
        /// burst of changes, such as holding an arrow key, updates ActiveMessage only once, 200 ms
        /// after the last change.
        /// </summary>
        private void currentListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.ActiveMessage == null) return;

            if (_timer.IsEnabled == false)
            {
                _timer.Start();
            }
            else
            {
                _timer.Stop();
                _timer.Start();
            }
        }

        void _timer_Tick(object sender, EventArgs e)
        {
            // Stopped first so each burst of selection changes gives exactly one tick.
            _timer.Stop();

            // Only a single selected row becomes the active header; no selection or several
            // selected rows clear it.
            if (activeListView.SelectedItems.Count == 1)
            {
                this.ActiveMessage.MessageHeader = activeListView.SelectedItem as ULMessageHeader;
            }
            else
            {
                this.ActiveMessage.MessageHeader = null;
            }
        }

        /// <summary>
        /// Stores the checkbox states for the current box first, so the refetch that follows
        /// filters with the new flags.
        /// </summary>
        private void FilteringChangedHandler(object sender, EventArgs e)
        {
            UpdateFilteringOptions();
            RefreshList();
        }

        private void UpdateHeaderText()
        {
            if (string.IsNullOrEmpty(_currentSearchFrase))
                header.HeaderText = _currentMessageFolderText;
            else
                header.HeaderText = _currentMessageFolderText + " " + Properties.Resources.MessageListControl_SearchResults;
        }

        /// <summary>
        /// The order matters. The selection is saved while the old rows are still bound, the view
        /// is chosen before it is used, the page is fetched and filtered, and the saved id is
        /// reselected only once the new ItemsSource is in place.
        /// </summary>
        public void RefreshList()
        {
            UpdateHeaderText();
            SaveSelectedMessage();

            // For any other box type activeListView keeps its previous value; on the very first
            // refresh it is still null.
            switch (_messageBoxType)
            {
                case enumMessageBoxType.IncomingMessage:
                    outgoingListView.Visibility = Visibility.Hidden;
                    activeListView = incomingListView;
                    break;
                case enumMessageBoxType.OutgoingMessage:
                    incomingListView.Visibility = Visibility.Hidden;
                    activeListView = outgoingListView;
                    break;
            }

            activeListView.Visibility = Visibility.Visible;

            // The offset is page times page size, so the third page (listPage 2) asks for 500
            // headers starting at 1000. The search phrase is null when no search is active.
            messages = ULDataSources.WebService.getMessageHeaders(_messageBoxType, _messageStatusType, listPage * listCount, listCount, _currentSearchFrase);
            // Shown 1-based, so listPage 0 displays as 1.
            lblPage.Content = (listPage + 1);
            FilterMessagesByBoxType();
            SelectSavedMessage();
        }

        int listPage = 0;
        /// <summary>
        /// Advances only when the unfiltered page was full. A final page that holds exactly 500
        /// headers still allows a move to a following page, which the service may return empty.
        /// </summary>
        private void NextPage(object sender, RoutedEventArgs e)
        {
            if (messages.Count < listCount) return;
            listPage++;
            RefreshList();
        }

        /// <summary>
        /// Stops at the first page, so listPage never goes below zero.
        /// </summary>
        private void PrevPage(object sender, RoutedEventArgs e)
        {
            if (listPage == 0) return;
            listPage--;
            RefreshList();
        }

        /// <summary>
        /// Both boxes are recorded. A box with nothing selected keeps its earlier id instead of
        /// losing it.
        /// </summary>
        private void SaveSelectedMessage()
        {
            var msg = incomingListView.SelectedItem as ULMessageHeader;
            if (msg != null)
                _selectedIncomingMessage = msg.MessageMasterId;

            msg = outgoingListView.SelectedItem as ULMessageHeader;
            if (msg != null)
                _selectedOutgoingMessage = msg.MessageMasterId;
        }

        /// <summary>
        /// When SelectUniqueId reports false, the active header is cleared, so the details never
        /// show a message that is not selected in the list.
        /// </summary>
        private void SelectSavedMessage()
        {
            bool selected;
            switch (_messageBoxType)
            {
                case enumMessageBoxType.IncomingMessage:
                    selected = activeListView.SelectUniqueId(_selectedIncomingMessage);
                    break;
                case enumMessageBoxType.OutgoingMessage:
                    selected = activeListView.SelectUniqueId(_selectedOutgoingMessage);
                    break;
                default:
                    selected = false;
                    break;
            }

            if (!selected && this.ActiveMessage != null)
            {
                this.ActiveMessage.MessageHeader = null;
            }
        }

        /// <summary>
        /// The incoming and outgoing boxes go through their own filter dictionaries; any other box
        /// type binds the raw page.
        /// </summary>
        private void FilterMessagesByBoxType()
        {
            if (_messageBoxType == enumMessageBoxType.IncomingMessage)
                activeListView.ItemsSource = FilterMessagesByType(messages, _incomingMessageFilters);
            else if (_messageBoxType == enumMessageBoxType.OutgoingMessage)
                activeListView.ItemsSource = FilterMessagesByType(messages, _outgoingMessageFilters);
            else 
                activeListView.ItemsSource = messages;
        }

        private void PopulateFilterDictionaries()
        {
            foreach (enumMessageFilteringOption filterOption in Enum.GetValues(typeof(enumMessageFilteringOption)))
            {
                _incomingMessageFilters.Add(filterOption, true);
                _outgoingMessageFilters.Add(filterOption, true);
            }
        }

        /// <summary>
        /// Copies the stored flags into the filter control, the reverse of UpdateFilteringOptions.
        /// </summary>
        private void SetFilteringOptions(enumMessageBoxType messageBoxType)
        {
            if (messageBoxType == enumMessageBoxType.IncomingMessage)
            {
                messageFilterControl.ApplicationReceiptsChecked = _incomingMessageFilters[enumMessageFilteringOption.ShowApplicationReceipts];
                messageFilterControl.TransportReceiptsChecked = _incomingMessageFilters[enumMessageFilteringOption.ShowTransportReceipts];
            }
            else if (messageBoxType == enumMessageBoxType.OutgoingMessage)
            {
                messageFilterControl.ApplicationReceiptsChecked = _outgoingMessageFilters[enumMessageFilteringOption.ShowApplicationReceipts];
                messageFilterControl.TransportReceiptsChecked = _outgoingMessageFilters[enumMessageFilteringOption.ShowTransportReceipts];
            }
            else
                throw new ArgumentOutOfRangeException("messageBoxType");
        }

        /// <summary>
        /// Writes the filter control's checkbox states back into the dictionary of the current box.
        /// </summary>
        private void UpdateFilteringOptions()
        {
            if (_messageBoxType == enumMessageBoxType.IncomingMessage)
            {
                _incomingMessageFilters[enumMessageFilteringOption.ShowApplicationReceipts] = messageFilterControl.ApplicationReceiptsChecked;
                _incomingMessageFilters[enumMessageFilteringOption.ShowTransportReceipts] = messageFilterControl.TransportReceiptsChecked;
            }
            else if (_messageBoxType == enumMessageBoxType.OutgoingMessage)
            {
                _outgoingMessageFilters[enumMessageFilteringOption.ShowApplicationReceipts] = messageFilterControl.ApplicationReceiptsChecked;
                _outgoingMessageFilters[enumMessageFilteringOption.ShowTransportReceipts] = messageFilterControl.TransportReceiptsChecked;
            }
            else
                throw new InvalidOperationException();
        }

        /// <summary>
        /// Null input gives an empty list. A flag that is missing or true leaves that receipt
        /// category in place. For each hidden category, one case-insensitive Where is chained per
        /// receipt type; headers with a null MessageType always pass. The chain is lazy until
        /// ToList runs it.
        /// </summary>
        public List<ULMessageHeader> FilterMessagesByType(ObservableCollection<ULMessageHeader> messagesToFilter, IDictionary<enumMessageFilteringOption, bool> filters)
        {
            if (messagesToFilter == null || filters == null)
                return new List<ULMessageHeader>();

            IEnumerable<ULMessageHeader> filteredMessages = messagesToFilter.Select(m => m);
            if (filters.ContainsKey(enumMessageFilteringOption.ShowApplicationReceipts) && !filters[enumMessageFilteringOption.ShowApplicationReceipts])
            {
                foreach (var type in MessageFilterHelper.ApplicationReceipts())
                    filteredMessages = filteredMessages.Where(m => m.MessageType == null || !m.MessageType.Equals(type, StringComparison.OrdinalIgnoreCase));
            }

            if (filters.ContainsKey(enumMessageFilteringOption.ShowTransportReceipts) && !filters[enumMessageFilteringOption.ShowTransportReceipts])
            {
                foreach (var type in MessageFilterHelper.TransportReceipts())
                    filteredMessages = filteredMessages.Where(m => m.MessageType == null || !m.MessageType.Equals(type, StringComparison.OrdinalIgnoreCase));
            }

            return filteredMessages.ToList();
        } 
        /// <summary>
        /// With no ActiveMessage the handler returns without setting CanExecute, so it stays at its
        /// default of false and the event keeps routing.
        /// </summary>
        private void SavePayload_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            e.CanExecute = this.ActiveMessage.HasPayloadContents;
            e.Handled = true;
        }
        /// <summary>
        /// The Save, Show and Log handlers below all do nothing when there is no ActiveMessage and
        /// otherwise hand the work to it.
        /// </summary>
        private void SavePayload_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            this.ActiveMessage.SavePayload();
        }
        private void SaveEnveloped_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            e.CanExecute = this.ActiveMessage.HasEnvelopedContents;
            e.Handled = true;
        }
        private void SaveEnveloped_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            this.ActiveMessage.SaveEnveloped();
        }
        private void ShowPayloadBase64_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            e.CanExecute = this.ActiveMessage.HasPayloadContents;
            e.Handled = true;
        }
        /// <summary>
        /// The parent window is passed so that ActiveMessage can attach the dialog it opens to this
        /// window.
        /// </summary>
        private void ShowPayloadBase64_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            this.ActiveMessage.ShowPayloadBase64(GetParentWindow());
        }
        private void ShowEnvelopedBase64_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            e.CanExecute = this.ActiveMessage.HasEnvelopedContents;
            e.Handled = true;
        }
        private void ShowEnvelopedBase64_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            this.ActiveMessage.ShowEnvelopedBase64(GetParentWindow());
        }

        private void CopyLog_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            this.ActiveMessage.CopyLog();
        }

        private void SaveLog_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (this.ActiveMessage == null) return;
            this.ActiveMessage.SaveLog();
        }

        /// <summary>
        /// In the Deleted folder, Reset is disabled, and Delete is disabled unless the
        /// permanent-delete module is on; when the module is on, Delete keeps the state it already
        /// had. In every other folder both items are enabled.
        /// </summary>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            ContextMenu contextMenu = sender as ContextMenu;
            if (_messageStatusType == enumMessageStatusType.Deleted)
            {
                if (!ULDataSources.AppCache.AppModules.PermanentDeleteMessage.IsEnabled)
                    SetEnabledState(contextMenu, m_DeleteMenuItemName, false);
                SetEnabledState(contextMenu, m_ResetMenuItemName, false);

            }
            else
            {
                SetEnabledState(contextMenu, m_DeleteMenuItemName, true);
                SetEnabledState(contextMenu, m_ResetMenuItemName, true);
            }
        }

        private const string m_DeleteMenuItemName = "menuitemDelete";
        private const string m_ResetMenuItemName = "menuitemReset";

        /// <summary>
        /// Finds menu items by comparing names in lower case and sets IsEnabled on each match; a
        /// null menu is ignored.
        /// </summary>
        private static void SetEnabledState(ItemsControl contextMenu, string menuItemName, bool state)
        {
            if (contextMenu != null)
            {
                foreach (MenuItem menuItem in contextMenu.Items)
                {
                    if (menuItem.Name.ToLower() == menuItemName.ToLower())
                        menuItem.IsEnabled = state;
                }
            }
        }

        /// <summary>
        /// Nothing opens when the limit is passed; otherwise each selected header gets its own
        /// window.
        /// </summary>
        private void menuitemOpen_Click(object sender, RoutedEventArgs e)
        {
            // Unable to open more than five message windows
            if (activeListView.SelectedItems.Count > 5)
            {
                DialogHandler.Error(Properties.Resources.MessageListControl_NotOpenMoreThan5);
                return;
            }

            foreach (ULMessageHeader messageHeader in activeListView.SelectedItems)
            {
                OpenMessagewindow(messageHeader);
            }
        }

        /// <summary>
        /// In the Deleted folder, Delete removes the selected messages permanently; elsewhere it
        /// calls deleteMessage.
        /// </summary>
        private void menuitemDelete_Click(object sender, RoutedEventArgs e)
        {
            if (_messageStatusType == enumMessageStatusType.Deleted)
                DeleteSelectedMessagesPermanently();
            else
                DeleteSelectedMessages();
        }

        private void menuitemReset_Click(object sender, RoutedEventArgs e)
        {
            ResetSelectedMessages();
        }

        /// <summary>
        /// A null header is ignored. Show opens a modeless window, so several message windows can
        /// stay open at once.
        /// </summary>
        private static void OpenMessagewindow(ULMessageHeader messageHeader)
        {
            if (messageHeader == null)
                return; 
            MessageWindow msgWindow = new MessageWindow(messageHeader);
            msgWindow.Show();
        }

        /// <summary>
        /// Asks for confirmation, showing the number of selected rows. If the user confirms, the
        /// MessageMasterIds go to the service in one call, and the list is refetched.
        /// </summary>
        private void DeleteSelectedMessages()
        {
            var caption = Properties.Resources.MessageListContextMenu_DeleteMessages;
            var message = string.Format(Properties.Resources.MessageListContextMenu_DeleteMessagesAreYouSure, activeListView.SelectedItems.Count);

            if (!DialogHandler.Question(caption, message)) return;
            ULDataSources.WebService.deleteMessage(GetMasterIdForSelectedMessages());
            RefreshList();
        }

        private void DeleteSelectedMessagesPermanently()
        {
            var caption = Properties.Resources.MessageListContextMenu_DeleteMessagesPermanently;
            var message = string.Format(Properties.Resources.MessageListContextMenu_DeleteMessagesPermanentlyAreYouSure, activeListView.SelectedItems.Count);

            if (!DialogHandler.Question(caption, message)) return;
            ULDataSources.WebService.deleteMessagePermanently(GetMasterIdForSelectedMessages());
            RefreshList();
        }

        /// <summary>
        /// Collects ids in the order of SelectedItems, one for each selected row.
        /// </summary>
        private List<int> GetMasterIdForSelectedMessages()
        {
            var messageIdList = new List<int>();
            foreach (ULMessageHeader messageHeader in activeListView.SelectedItems)
            {
                messageIdList.Add(messageHeader.MessageMasterId);
            }
            return messageIdList;
        }


        /// <summary>
        /// Asks the service to restart processing for the selected messages, after the same
        /// confirmation and followed by the same refetch as the delete handlers.
        /// </summary>
        private void ResetSelectedMessages()
        {
            var caption = Properties.Resources.MessageListContextMenu_ResetMessages;
            var message = string.Format(Properties.Resources.MessageListContextMenu_ResetMessagesAreYouSure, activeListView.SelectedItems.Count);

            if (!DialogHandler.Question(caption, message)) return;
            ULDataSources.WebService.restartMessageProcessingMaster(GetMasterIdForSelectedMessages());
            RefreshList();
        }

        private void BtnRefresh_OnClick(object sender, RoutedEventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// An automatic refresh keeps the current page, search and filters.
        /// </summary>
        private void AutoRefresh_OnTick(object sender, EventArgs e)
        {
            RefreshList();
        }

    }
}
