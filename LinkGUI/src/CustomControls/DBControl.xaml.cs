/*
 * Edits a ULDBConnection held as the control's DataContext. Markup bindings carry most fields,
 * while this code keeps the provider list, the enabled state, the password box and a
 * connection-string preview in step with the connection. The constructor sets the DataContext,
 * builds the controls, then runs each sync step once. Later, check changes, binding updates and
 * password edits rerun the matching steps, and every step does nothing when the connection is
 * null. The test button validates the form and then tries a real connection with the current
 * settings.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls.Properties;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkGUI.CustomControls
{

    /// <summary>
    /// Interaction logic for DBControl.xaml
    /// </summary>
    public partial class DBControl
    {
        public DBControl(ULDBConnection uldbConnection)
            : this(uldbConnection, null)
        {            
        }


        /// <summary>
        /// providersToDisplay limits the provider choices, and null offers every DatabaseType
        /// value.
        /// </summary>
        public DBControl(ULDBConnection uldbConnection, IEnumerable<DatabaseType> providersToDisplay)
        {
            // The sync calls below run after InitializeComponent because they use the named
            // controls it creates.
            DataContext = uldbConnection;
            InitializeComponent();
            // set size to auto size
            Width = double.NaN;
            Height = double.NaN;
            InitProvidersCombo(providersToDisplay);
            SetEnabledControls();
            UpdatePasswordEdit();
            UpdateConnectionStringPreview();
        }

        private void InitProvidersCombo(IEnumerable<DatabaseType> requestedProviders)
        {
            var providers = new List<DatabaseType>();

            // Null means no restriction, so every value of the enum is listed through
            // Enum.GetValues.
            if (requestedProviders == null)
            {
                foreach (DatabaseType providerType in DatabaseType.GetValues(typeof(DatabaseType)))
                {
                    providers.Add(providerType);                    
                }
            }
            else
            {
                providers.AddRange(requestedProviders);                
            }

            comboBoxProvider.ItemsSource = providers;

            // With a single provider there is nothing to choose, so the combo and its label are
            // hidden. An empty list still shows the combo.
            if (providers.Count == 1)
            {
                comboBoxProvider.Visibility = Visibility.Collapsed;
                labelProvider.Visibility = Visibility.Collapsed;
            }
        }

        private void SetExpanderState()
        {
            ULDBConnection dbc = GetCurrentDBConnection();
            if (dbc == null) return;
            // On load, the advanced section opens when the connection uses a raw connection
            // string, so the active setting is in view.
            advancedExpander.IsExpanded = dbc.UseConnectionString;
        }

        private void connectionStringButton_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the markup is still loading and IsInitialized is false. The
            // constructor runs the same two steps afterwards, so skipping them here loses nothing.
            if (IsInitialized)
            {
                SetEnabledControls();
                UpdateConnectionStringPreview();
            }
        }

        private void SetEnabledControls()
        {
            ULDBConnection dbc = GetCurrentDBConnection();
            if (dbc == null) return;
            // A raw connection string and the separate settings exclude each other: exactly one of
            // the two input areas is enabled.
            if (dbc.UseConnectionString)
            {
                connectionStringLabel.IsEnabled = true;
                textBoxConnectionString.IsEnabled = true;
                settingsGrid.IsEnabled = false;
            }
            else
            {
                connectionStringLabel.IsEnabled = false;
                textBoxConnectionString.IsEnabled = false;
                settingsGrid.IsEnabled = true;
            }
        }

        /// <summary>
        /// Returns the data context (which normally will be a ULDBConnection), but when designing the parent UserControl/Windown designer often extends xaml in code
        /// thereby overriding the datacontext. This will then return null and there will be no object to bind to so to be able to 
        /// work within the limits of the designer every bindable programming element that needs the datacontext as its datasource
        /// must handle the null case unless they want to crash the ui and lose all work.
        /// </summary>
        /// <returns></returns>
        private ULDBConnection GetCurrentDBConnection()
        {
            return (DataContext as ULDBConnection);
        }

        /// <summary>
        /// Handles binding data-transfer events, so each value a binding moves refreshes the
        /// preview.
        /// </summary>
        private void UpdateConnectionStringPreview(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            UpdateConnectionStringPreview();
        }

        private void UpdateConnectionStringPreview()
        {
            ULDBConnection dbc = GetCurrentDBConnection();
            if (dbc == null)
            {
                // Without a connection the preview is cleared rather than left stale.
                connectionStringPreviewEdit.Text = "";
                return;
            }
            connectionStringPreviewEdit.Text = ConnectionStringCreator.PreviewConnectionString(dbc);
        }

        private void textBoxPassword_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ULDBConnection dbc = GetCurrentDBConnection();
            if (dbc == null) return;
            // The password box offers no bindable password, so each change is copied into the
            // connection by hand and the preview is refreshed.
            dbc.Password = textBoxPassword.Password;
            UpdateConnectionStringPreview();
        }

        private void UpdatePasswordEdit()
        {
            ULDBConnection dbc = GetCurrentDBConnection();
            if (dbc == null) return;
            // Fills the password box from the connection, the reverse direction of the handler
            // above.
            textBoxPassword.Password = dbc.Password;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetExpanderState();
        }

        private void comboBoxProvider_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Adjusts the fields for the newly selected provider, which is the first item in
            // AddedItems.
            UpdateDisplay((DatabaseType)e.AddedItems[0]);
        }

        private void UpdateDisplay(DatabaseType selectedProvider)
        {
            switch (selectedProvider)
            {
                // Only SQLite hides the database name fields. SQL Server and every other provider
                // show them.
                case DatabaseType.SqlServer:
                    labelDatabase.Visibility = Visibility.Visible;
                    textBoxDatabase.Visibility = Visibility.Visible;
                    break;

                case DatabaseType.SQLite:
                    labelDatabase.Visibility = Visibility.Collapsed;
                    textBoxDatabase.Visibility = Visibility.Collapsed;
                    break;

                default:
                    labelDatabase.Visibility = Visibility.Visible;
                    textBoxDatabase.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void buttonTestConnection_Click(object sender, RoutedEventArgs e)
        {
            // Form validation runs first, and an invalid form skips the test without touching the
            // cursor.
            var valid  = WindowValidator.Validate(this);
            if (!valid) return;
            // The previous cursor is saved so the wait cursor can be undone however the test ends.
            var prevCursor = Mouse.OverrideCursor;
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                ULDBConnection odbc = GetCurrentDBConnection();
                if (odbc == null) return;
                // Success here means only that no exception escaped the test. Any exception goes
                // to the catch block.
                DBConnectionTester.TestConnection(odbc.CreateConnectionString(), odbc.Provider.ToString());
            }
            catch (System.Exception exc)
            {
                // The cursor is restored before the modal error dialog opens, so the wait cursor
                // does not stay up while it is shown. The finally block then sets the same cursor
                // again.
                Mouse.OverrideCursor = prevCursor;
                DialogHandler.Error(Properties.Resources.Common_TestConnectionFailed, exc);
                return;
            }
            finally
            {
                Mouse.OverrideCursor = prevCursor;
            }
            // Reached only when a connection was present and the test did not throw, since both
            // return paths above skip this line.
            MessageBox.Show(Properties.Resources.Common_ConnectionTestCompletedOk);
        }

    }
}
