/*
 * Lets a user search the address registry for organizations and pass a chosen one to the hosting
 * code. A search box event disables the control, clears the detail panel's data and runs the
 * service query on a BackgroundWorker. The completion handler then runs on the UI thread, fills
 * the grid and re-enables the control. Selecting a grid row shows and binds the organization
 * detail control. A row double click or the add button fetches address information and raises
 * SearchAllListControlEventHandler with an Organization. Every service call goes through
 * SearchClient.Client, which must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryBLClasses;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.CustomControls;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls.Properties;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;

namespace Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryUserControls
{
    /// <summary>
    /// Interaction logic for SearchAllListControl.xaml
    /// </summary>
    public partial class SearchAllListControl : UserControl
    {
        /// <summary>
        /// Runs the registry search off the UI thread. Only one search runs at a time, because the
        /// control stays disabled until RunWorkerCompleted fires.
        /// </summary>
        private BackgroundWorker _backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Detail panels keyed by resource string. The constructor adds each one collapsed to the
        /// placeholder, and ShowUserControl makes at most the matching one visible. Only the
        /// Organization panel is registered.
        /// </summary>
        private Dictionary<string, UserControl> _loadedControls = new Dictionary<string, UserControl>();
        
        /// <summary>
        /// Handling the origin double click event from listcontrol
        /// and forward it to the code using this control
        /// </summary>
        public event EventHandler<SearchAllListControlArgs> SearchAllListControlEventHandler;
        public delegate void RowMouseButtonEventArgs(object sender, SearchAllListControlArgs e);

        /// <summary>
        /// Contructor
        /// </summary>
        public SearchAllListControl()
        {
            InitializeComponent();
            
            _backgroundWorker.DoWork += _backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;

            // The key is the same resource string that selection later passes to ShowUserControl,
            // so the lookup works only while both use Properties.Resources.Organization.
            _loadedControls.Add(Properties.Resources.Organization, new OrgDetailsControl(true));
            foreach (var item in _loadedControls)
            {
                item.Value.Visibility = System.Windows.Visibility.Collapsed;
                _xDetailControlPlaceHolder.Children.Add(item.Value);
            }
        }

        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null or non-string argument leaves e.Result null, so the completion handler skips
            // the grid update.
            if (e.Argument == null)
                return;

            if (e.Argument is string)
            {
                string searchstring = (string)e.Argument;

                try
                {
                    GetCommunicationPartiesOutputMsg output = SearchClient.Client.GetCommunicationPartiesWrapper(searchstring, true, true);
                    e.Result = output;
                }
                catch (Exception err)
                {
                    // DoWork runs on a pool thread, so the error dialog is marshalled to the UI
                    // thread. e.Result stays null and the grid keeps its previous rows.
                    this.Dispatcher.Invoke(
                        DispatcherPriority.Normal,
                        new Action(
                        delegate
                        {
                            DialogHandler.Error("Error while getting partners..: ", err);
                        }));
                }
                
            }
        }

        private void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enabled first, so the user can search again even when the search produced no
            // result.
            IsEnabled = true;

            if (e.Result != null)
            {
                GetCommunicationPartiesOutputMsg results = (GetCommunicationPartiesOutputMsg)e.Result;

                // Starts empty so that a null OrganizationResult yields an empty list instead of
                // null. For example, a null array gives an empty grid and a disabled add button.
                IEnumerable<IResultElement> bigresult = new ObservableCollection<IResultElement>();
                if (results.OrganizationResult != null)
                    bigresult = bigresult.Concat(results.OrganizationResult);

                // The lazy Concat sequence is copied into a concrete collection for the grid to
                // bind to. For example, 3 organizations give 3 rows and an enabled add button.
                ObservableCollection<IResultElement> temp = new ObservableCollection<IResultElement>();

                foreach (IResultElement item in bigresult)
                {
                    temp.Add(item);
                }

                _xAddPartnerButton.IsEnabled = temp.Count() > 0;

                _xSearchAllDataGrid.ItemsSource = temp;
            }

            // Stopped in every case, including when no result came back.
            _xWaitIndicatorControl.Stop();
        }

        /// <summary>
        /// Raising the double clicked event
        /// </summary>
        /// <param name="e">
        /// Information about the row that has been double clicked on
        /// </param>
        protected void OnDoubleClicked(SearchAllListControlArgs e)
        {
            //Raises the double clicked event
            EventHandler<SearchAllListControlArgs> handler = SearchAllListControlEventHandler;
            // The delegate was copied to a local, so an unsubscribe between this check and the
            // call cannot leave it null.
            if (handler != null)
            {
                //call all events
                handler(this, e);
            }
        }

        #region Event Hanlder
        private void _xSearchAllTextBox_Search(object sender, RoutedEventArgs e)
        {
            if (sender is Libraries.GUI.Galbemex_Gui_WPF_v1.SearchTextBox.SearchTextBox)
            {
                try
                {
                    Libraries.GUI.Galbemex_Gui_WPF_v1.SearchTextBox.SearchTextBox searchTxtBx =
                        sender as Libraries.GUI.Galbemex_Gui_WPF_v1.SearchTextBox.SearchTextBox;

                    // The control is disabled before RunWorkerAsync, so a second search cannot
                    // start while the worker is still busy.
                    _xWaitIndicatorControl.Start();
                    IsEnabled = false;
                    // Clears the old detail bindings so the panel stops showing an organization
                    // from the previous result set.
                    ResetUserControls();
                    _backgroundWorker.RunWorkerAsync(searchTxtBx.Text);
                }
                catch (Exception err)
                {
                    // If starting the search fails, the wait indicator is stopped before the
                    // exception goes on to the caller.
                    _xWaitIndicatorControl.Stop();
                    throw err;
                }
                
            }
        }

        private void _xSearchAllDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used. Deselecting, or selecting a
            // non-organization item, leaves the panel as it was.
            if (e.AddedItems != null
                && e.AddedItems.Count > 0
                && e.AddedItems[0] is OrganizationResultElement)
            {
                var control = ShowUserControl(Properties.Resources.Organization);
                control.DataContext = e.AddedItems[0];
            }
        }

        private UserControl ShowUserControl(string key)
        {
            // Returns null when no registered key matches, but still collapses every panel.
            UserControl control = null;
            foreach (var item in _loadedControls)
            {
                if (item.Key == key)
                {
                    item.Value.Visibility = System.Windows.Visibility.Visible;
                    control = item.Value;
                }
                else
                {
                    item.Value.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            return control;
        }

        private void ResetUserControls()
        {
            foreach (var item in _loadedControls)
            {
                item.Value.DataContext = null;
            }
        }

        private void _xSearchAllDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Attached to each row as the grid generates it, so that double clicks are caught per
            // row.
            e.Row.MouseDoubleClick += new MouseButtonEventHandler(Row_MouseDoubleClick);
        }

        private void Row_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is DataGridRow))
                return;

            DataGridRow row = (DataGridRow)sender;

            if (row.Item is OrganizationResultElement)
            {
                RaiseDoubleClicked((OrganizationResultElement)row.Item);
            }
        }

        /// <summary>
        /// Fetches the address information of the chosen item and raises DoubleClicked with it. A
        /// failing service is shown as an error, and nothing is raised.
        /// </summary>
        private void RaiseDoubleClicked(OrganizationResultElement selectedRowItem)
        {
            AddressInformationResult addressInformation;
            try
            {
                addressInformation = SearchClient.Client.GetAddressInformationWrapper(selectedRowItem.HerID);
            }
            catch (Exception err)
            {
                DialogHandler.Error("Error while getting address information..: ", err);
                return;
            }
            // The event carries the grid row element together with the freshly fetched address
            // data.
            Organization org = new Organization(selectedRowItem, addressInformation);

            OnDoubleClicked(new SearchAllListControlArgs(org));
        }

        private void _xAddPartnerButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no row is selected or the selected row is not an organization.
            if (_xSearchAllDataGrid.SelectedItem is OrganizationResultElement)
            {
                RaiseDoubleClicked((OrganizationResultElement)_xSearchAllDataGrid.SelectedItem);
            }
        }

        public void UpdateAddPartnerButtonText(string text)
        {
            _xAddPartnerButton.Content = text;
        }
        #endregion

    }

    /// <summary>
    /// Payload of SearchAllListControlEventHandler, holding the Organization built in
    /// RaiseDoubleClicked.
    /// </summary>
    public class SearchAllListControlArgs : EventArgs
    {
        public SearchAllListControlArgs(Organization org)
        {
            Org = org;
        }

        public Organization Org { get; set; }
    }

}
