/*
 * Lets the user list, add, edit and delete the service connections stored in the per-user ULConfig
 * for one application name. Adding and editing both go through LoginDetailDialog. Only when that
 * dialog returns true does the control keep a single default connection and write the whole config
 * back with ConfigHandler. Deleting asks for confirmation, then removes the entry and saves. The
 * selection is read from the collection's default view but set by matching names, so a caller can
 * preselect a connection taken from a different config instance.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
    public partial class ConnectionListControl : UserControl
    {
        private readonly string _applicationName;
        private readonly ULConfig _config;
        private readonly Window _owner;

        public ConnectionListControl(string applicationName, Window owner)
        {
            _owner = owner;
            _applicationName = applicationName;
            _config = ConfigHandler.ReadUserConfig<ULConfig>(_applicationName);
            // The DataContext is the connection collection itself, the same object that the
            // selection getter, SetUniqueUseAsDefault and Save work on.
            DataContext = _config.ServiceConnections;
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;

            connectionList.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(connectionList_MouseDoubleClick);
        }

        private void connectionList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            editSelectedConnection();
        }

        public ULConfig Config
        {
            get { return _config; }
        }

        public ServiceConnection SelectedServiceConnection
        {
            get
            {
                if (_config == null)
                    return null;

                // Reads the current item of the collection's default view rather than
                // connectionList.SelectedItem, and yields null when the view has no current item.
                ICollectionView view = CollectionViewSource.GetDefaultView(_config.ServiceConnections);

                if (view == null)
                    return null;

                return (ServiceConnection) view.CurrentItem;
            }
            set
            {
                // Matching is by Name rather than by reference, because the value may come from
                // another ULConfig instance. If several entries share the name the last one wins,
                // and a null or nameless value leaves the selection as it is.
                if (value != null && !string.IsNullOrEmpty(value.Name))
                {
                    foreach (ServiceConnection sc in connectionList.Items)
                    {
                        if (sc.Name == value.Name) 
                            connectionList.SelectedItem = sc;
                    }
                }
            }
        }

        public void editSelectedConnection()
        {
            ServiceConnection serviceConnection = SelectedServiceConnection;

            if (serviceConnection == null)
                return;

            var LOGIN = new LoginDetailDialog(serviceConnection, _owner);
            bool? dialogResult = LOGIN.ShowDialog();

            // On OK the dialog has already carried the accepted edits into serviceConnection, so
            // the default flag checked next is the edited one. On cancel nothing is saved.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                SetUniqueUseAsDefault(serviceConnection);
                Save();
            }
        }

        private void editButton_Click(object sender, RoutedEventArgs e)
        {
            editSelectedConnection();
        }

        private void newButton_Click(object sender, RoutedEventArgs e)
        {
            var newServiceConnection = new ServiceConnection();

            var LOGIN = new LoginDetailDialog(newServiceConnection, _owner);
            LOGIN.DetailControl.textBoxName.Focus();
            bool? dialogResult = LOGIN.ShowDialog();

            if (dialogResult.HasValue && dialogResult.Value)
            {
                SetUniqueUseAsDefault(newServiceConnection);
                // The connection joins the collection only after OK, so cancelling leaves the
                // config untouched. It is selected after the save so that the list shows the new
                // entry.
                _config.ServiceConnections.Add(newServiceConnection);
                Save();
                connectionList.SelectedItem = newServiceConnection;
            }
        }

        private void deleteButton_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("This operation will permanently delete this configuration, are you sure?", "Delete configuration?",
                                System.Windows.MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            ServiceConnection serviceConnection = SelectedServiceConnection;

            if (serviceConnection == null)
                return;

                _config.ServiceConnections.Remove(serviceConnection);
                Save();


        }

        /// <summary>
        /// Keeps at most one default. If the given connection is marked UseAsDefault, every other
        /// connection in the config loses the flag. If it is not marked, nothing changes.
        /// </summary>
        private void SetUniqueUseAsDefault(ServiceConnection selectedConnection)
        {
            if (selectedConnection.UseAsDefault)
            {
                foreach (ServiceConnection serviceConnection in _config.ServiceConnections)
                {
                    if (serviceConnection != selectedConnection)
                        serviceConnection.UseAsDefault = false;
                }
            }
        }

        private void Save()
        {
            ConfigHandler.WriteUserConfig(_applicationName, _config);
        }
    }
}
