/*
 * Binds an IDBConnection as the DataContext and lets the user edit it either as separate fields or
 * as one raw connection string. A read-only preview of the resulting string is kept in step with
 * the edits. The full constructor turns validation off when the object supports it, loads the
 * XAML, assigns the config and runs Init. After that, text, password, radio and binding events
 * re-read the config and rebuild the preview, and the provider choice shows or hides the database
 * field.
 */
namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    #region Using

    using System.Collections.Generic;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    #endregion

    /// <summary>
    /// Interaction logic for DBConfigEditControl.xaml
    /// </summary>
    public partial class DBConfigEditControl
    {
        public DBConfigEditControl()
        {
            InitializeComponent();
        }

        public DBConfigEditControl(IDBConnection dbConfig)
            : this(dbConfig, null)
        {
        }

        public DBConfigEditControl(IDBConnection dbConfig, IEnumerable<DatabaseType> providersToDisplay)
        {
            // Validation is turned off before InitializeComponent and the DataContext assignment,
            // so it is already off when the bindings first read the object.
            if (dbConfig is IDBConnectionWithValidition)
            {
                ((IDBConnectionWithValidition)dbConfig).DeactivateValidation();
            }

            InitializeComponent();
            DataContext = dbConfig;

            // NaN is the WPF value for Auto size, so the control sizes to its content or container
            // instead of any fixed size set in the XAML.
            Width = double.NaN;
            Height = double.NaN;
            Init(providersToDisplay);
        }

        #region Public Methods

        /// <summary>
        /// Each step after the combo fill reads the DataContext, so the DataContext must be set
        /// first. With no DataContext, those steps return early, and the preview step clears the
        /// text.
        /// </summary>
        public void Init(IEnumerable<DatabaseType> providersToDisplay)
        {
            InitProvidersCombo(providersToDisplay);
            SetEnabledControls();
            UpdatePasswordEdit();
            UpdateConnectionStringPreview();
        }

        #endregion

        #region Private Methods

        private void InitProvidersCombo(IEnumerable<DatabaseType> requestedProviders)
        {
            var providers = new List<DatabaseType>();

            // Null means no restriction: every DatabaseType value is listed, in the order
            // Enum.GetValues returns them.
            if (requestedProviders == null)
            {
                foreach (DatabaseType dbType in (DatabaseType[])System.Enum.GetValues(typeof(DatabaseType)))
                {
                    providers.Add(dbType);
                }
            }
            else
            {
                providers.AddRange(requestedProviders);
            }

            ComboBoxProvider.ItemsSource = providers;

            // With a single choice there is nothing to pick, so the combo and its label are
            // hidden. For example, new[] { DatabaseType.SqlServerDB } gives Count 1 and both
            // collapse, while an empty list leaves them visible but empty.
            if (providers.Count == 1)
            {
                ComboBoxProvider.Visibility = System.Windows.Visibility.Collapsed;
                LabelProvider.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Sätter expanderns IsExpanded
        /// </summary>
        private void SetExpanderState()
        {
            var dbConfig = GetCurrentDBConfig();
            if(dbConfig == null)
            {
                return;
            }

            // Runs on Loaded, so the expander opens when the config already uses a raw connection
            // string.
            AdvancedExpander.IsExpanded = dbConfig.UseConnectionString;
        }

        private void connectionStringButton_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Checked can fire while InitializeComponent applies the XAML, before the DataContext
            // is set. Those calls are skipped, and Init sets the same state afterwards.
            if (IsInitialized)
            {
                SetEnabledControls();
                UpdateConnectionStringPreview();
            }
        }

        private void SetEnabledControls()
        {
            var dbConfig = GetCurrentDBConfig();
            if(dbConfig == null)
            {
                return;
            }

            // The two modes exclude each other: the raw string box is editable only when
            // UseConnectionString is true, and the field grid only when it is false.
            if (dbConfig.UseConnectionString)
            {
                ConnectionStringLabel.IsEnabled = true;
                TextBoxConnectionString.IsEnabled = true;
                SettingsGrid.IsEnabled = false;
            }
            else
            {
                ConnectionStringLabel.IsEnabled = false;
                TextBoxConnectionString.IsEnabled = false;
                SettingsGrid.IsEnabled = true;
            }
        }

        private IDBConnection GetCurrentDBConfig()
        {
            // This is a hard cast: a null DataContext gives null, but a DataContext of any other
            // type throws InvalidCastException.
            return (IDBConnection)DataContext;
        }

        /// <summary>
        /// Updates content of the preview connection string window to the content of the
        /// Text property of the DBConfig object. 
        /// </summary>
        private void UpdateConnectionStringPreview(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            // The signature fits the binding SourceUpdated and TargetUpdated events, which pass
            // DataTransferEventArgs.
            UpdateConnectionStringPreview();
        }

        /// <summary>
        /// Updates content of the preview connection string window to the content of the
        /// Text property of the DBConfig object. 
        /// </summary>
        private void UpdateConnectionStringPreview()
        {
            var dbConfig = GetCurrentDBConfig();
            if(dbConfig == null)
            {
                ConnectionStringPreviewEdit.Text = "";
                return;
            }
            
            ConnectionStringPreviewEdit.Text = dbConfig.PreviewConnectionString();
        }

        private void textBoxPassword_PasswordChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            var dbConfig = GetCurrentDBConfig();
            if(dbConfig == null)
            {
                return;
            }

            // PasswordBox.Password is not a dependency property and cannot be bound. The value is
            // therefore copied into the config here, and out of it in UpdatePasswordEdit.
            dbConfig.Password = TextBoxPassword.Password;
            UpdateConnectionStringPreview();
        }

        private void UpdatePasswordEdit()
        {
            var dbConfig = GetCurrentDBConfig();
            if(dbConfig == null)
            {
                return;
            }
            
            // Setting Password raises PasswordChanged, which writes the same value back and
            // refreshes the preview.
            TextBoxPassword.Password = dbConfig.Password;
        }

        #endregion

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            SetExpanderState();
        }

        private void comboBoxProvider_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            UpdateDisplay((DatabaseType)e.AddedItems[0]);
        }

        private void UpdateDisplay(DatabaseType selectedProvider)
        {
            switch (selectedProvider)
            {
                case DatabaseType.SqlServerDB:
                    LabelDatabase.Visibility = System.Windows.Visibility.Visible;
                    TextBoxDatabase.Visibility = System.Windows.Visibility.Visible;
                    break;
                // OLE DB is the only provider that hides the database field; SQL Server, Oracle
                // and any other value show it.
                case DatabaseType.OleDB:
                    LabelDatabase.Visibility = System.Windows.Visibility.Collapsed;
                    TextBoxDatabase.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case DatabaseType.OracleDB:
                    LabelDatabase.Visibility = System.Windows.Visibility.Visible;
                    TextBoxDatabase.Visibility = System.Windows.Visibility.Visible;
                    break;
                default:
                    LabelDatabase.Visibility = System.Windows.Visibility.Visible;
                    TextBoxDatabase.Visibility = System.Windows.Visibility.Visible;
                    break;
            }
        }

        private void textBoxServer_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // IsLoaded skips changes made while the bindings fill the boxes before Loaded, since
            // Init has already built the preview for that state.
            if(IsLoaded)
            {
                UpdateConnectionStringPreview();
            }
        }

        private void textBoxDatabase_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if(IsLoaded)
            {
                UpdateConnectionStringPreview();
            }
        }
        private void textBoxFailoverPartner_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if(IsLoaded)
            {
                UpdateConnectionStringPreview();
            }
        }

        private void textBoxUsername_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (IsLoaded)
            {
                UpdateConnectionStringPreview();
            }
        }

        private void textBoxConnectionString_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if(IsLoaded)
            {
                UpdateConnectionStringPreview();
            }
        }

        /// <summary>
        /// Has the same effect as the DataTransferEventArgs overload of
        /// UpdateConnectionStringPreview.
        /// </summary>
        private void UpdateConnectionStringPreview3(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            UpdateConnectionStringPreview();
        }
    }
}
