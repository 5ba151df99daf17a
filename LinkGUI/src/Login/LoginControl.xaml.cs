/*
 * Offers a combo of the user's saved service connections for one application and raises
 * ConnectionSelected whenever the choice changes. The list comes from the per-user ULConfig. The
 * Edit button opens LoginConnectionsWindow, which loads and saves its own copy of that config.
 * Once the window closes, this control reloads the config from storage and reselects, by name, the
 * connection chosen there.
 */
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
    public partial class LoginControl : CustomControls.ULUserControl
    {
        /// <summary>
        /// Backing store for SelectedServiceConnection, registered with no default value and no
        /// change callback.
        /// </summary>
        public static DependencyProperty SelectedServiceConnectionProperty =
            DependencyProperty.Register("SelectedServiceConnection", typeof(ServiceConnection), typeof(LoginControl));

        private readonly string _applicationName;
        private ULConfig _config;

        public LoginControl(string applicationName)
        {
            _applicationName = applicationName;
            InitializeComponent();

            Width = double.NaN;
            Height = double.NaN;

            GetConnections();
        }

        private void GetConnections()
        {
            _config = ConfigHandler.ReadUserConfig<ULConfig>(_applicationName); 
            DataContext = _config.ServiceConnections;
        }

        /// <summary>
        /// Selects the combo entry whose Name matches, and the last one wins when several match. A
        /// null or empty name, or a missing combo, leaves the selection unchanged.
        /// </summary>
        private void SelectConection(string connectionToSelect_Name)
        {
            if (!string.IsNullOrEmpty(connectionToSelect_Name) && loginCombo != null)
            {
                foreach (ServiceConnection sc in loginCombo.Items)
                {
                    if (sc.Name == connectionToSelect_Name)
                        loginCombo.SelectedItem = sc;
                }
            }
        }

        public ULConfig Config
        {
            get { return _config; }
        }

        public ServiceConnection SelectedServiceConnection { 
            get { 
                    return (ServiceConnection) GetValue(SelectedServiceConnectionProperty);        
                }
            set 
            { 
                    SetValue(SelectedServiceConnectionProperty, value);        
            }
        }

        private void btnEditConnections_Click(object sender, RoutedEventArgs e)
        {
            var LOGIN = new LoginConnectionsWindow(_applicationName, GetParentWindow());
            LOGIN.connectionListControl.SelectedServiceConnection = loginCombo.SelectedItem as ServiceConnection;
            LOGIN.ShowDialog();
            // Reloading is needed because the window edited and saved a separate config instance.
            // Without it the combo would still show the old list.
            GetConnections();

            if (LOGIN.connectionListControl.SelectedServiceConnection == null)
            {
                SelectConection(null);
                return;
            }
            SelectConection(LOGIN.connectionListControl.SelectedServiceConnection.Name);
        }

        private void thisUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Starts the combo on the first saved connection.
            loginCombo.SelectedIndex = 0;
        }

        public event ConnectionSelectedEventHandler ConnectionSelected;
        public delegate void ConnectionSelectedEventHandler(object sender, ServiceConnection e);

        /// <summary>
        /// Passes null to subscribers when the sender is not a ComboBox or nothing is selected.
        /// </summary>
        private void loginCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            ServiceConnection serviceConnection = null;
            if (combo != null)
            {
                serviceConnection = combo.SelectedItem as ServiceConnection;
            }
            if (ConnectionSelected != null)
                ConnectionSelected(sender, serviceConnection);
        }
    }
}
