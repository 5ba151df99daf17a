/*
 * Shows a one-line summary of a database connection and opens an editor dialog for it. Assigning
 * DBConfig or SupportedDatabaseTypes refreshes the text box and the button caption at once. The
 * storage location text is read from the DataContext as IDBToolConfig. OpenDialog fills in
 * defaults for whichever of the two values is unset and shows DBConfigDialog owned by the
 * enclosing window. Only when the dialog returns true does it raise DBConfigUpdated and then
 * refresh.
 */
namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    #region Using

    using System;
    using System.Collections.Generic;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    #endregion

    /// <summary>
    /// Interaction logic for DBConfigDisplayControl.xaml
    /// </summary>
    public partial class DBConfigDisplayControl
    {
        #region Public Events

        /// <summary>
        /// Raised after the edit dialog is confirmed; subscribers can read the new settings through
        /// DBConfig.
        /// </summary>
        public event EventHandler DBConfigUpdated;

        #endregion

        #region Private Fields

        private IDBConnection _dbConfig;

        private IEnumerable<DatabaseType> _supportedDatabaseTypes;

        #endregion

        #region Public Properties

        public IDBConnection DBConfig
        {
            get
            {
                return _dbConfig;
            }
            set
            {
                _dbConfig = value;
                UpdateDisplay();
            }
        }

        public IEnumerable<DatabaseType> SupportedDatabaseTypes
        {
            get
            {
                return _supportedDatabaseTypes;
            }
            set
            {
                _supportedDatabaseTypes = value;
                UpdateDisplay();
            }
        }

        public IDBToolConfig DBToolConfig
        {
            get
            {
                return DataContext as IDBToolConfig;
            }
        }

        #endregion

        public DBConfigDisplayControl()
        {
            InitializeComponent();
        }

        #region Private Methods

        /// <summary>
        /// Chooses the found or not-found captions by whether a config is set. The storage location
        /// is filled only while its text is empty, so a value already shown is kept on later
        /// refreshes.
        /// </summary>
        private void UpdateDisplay()
        {
            if (_dbConfig == null)
            {
                SetStateNoConfigFound();
            }
            else
            {
                SetStateConfigFound();
            }

            if (string.IsNullOrEmpty(XDbConfigStorageLocation.Text))
            {
                XDbConfigStorageLocation.Text = DBToolConfig.StorageLocationDescription;
            }
        }

        private void SetStateConfigFound()
        {
            TbConnectionString.Text = _dbConfig.PreviewConnectionString();

            BtnChange.Content = "Edit...";
        }

        private void SetStateNoConfigFound()
        {
            TbConnectionString.Text = "No connection info found";

            BtnChange.Content = "Add connection...";
        }

        private void btnChange_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OpenDialog();
        }

        public void OpenDialog()
        {
            // Defaults are written to the fields directly rather than through the properties, so
            // nothing is redrawn until the dialog is confirmed.
            if (_dbConfig == null)
            {
                _dbConfig = new DBConfig();
            }

            if (_supportedDatabaseTypes == null)
            {
                // When no list was given, the dialog offers SQL Server only.
                _supportedDatabaseTypes = new[] { DatabaseType.SqlServerDB };
            }

            var dialog = new DBConfigDialog(_dbConfig, _supportedDatabaseTypes, VisualUtilities.FindParent<System.Windows.Window>(this), false, false);

            var result = dialog.ShowDialog();

            // ShowDialog returns a nullable bool; false and null both count as a cancel.
            if (result == true)
            {
                OnDBConfigUpdated(new EventArgs());
                UpdateDisplay();
            }
        }

        protected virtual void OnDBConfigUpdated(EventArgs e)
        {
            // The delegate is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave it null.
            var handler = DBConfigUpdated;
            if (handler != null) handler(this, e);
        }

        #endregion
    }
}
