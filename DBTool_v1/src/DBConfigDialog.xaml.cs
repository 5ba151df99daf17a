/*
 * Lets the user edit a database connection on a working copy rather than on the caller's object.
 * The constructor copies the passed config into a fresh DBConfig, binds that copy and hands it to
 * an embedded DBConfigEditControl. OK validates the copy, can check through DatabaseManager
 * whether the database exists, and only then copies the values back into the caller's object and
 * closes with a true result. Closing any other way leaves the caller's object unchanged. The test
 * button reports whether the server connection and the named database can be reached.
 */
using System.Collections.Generic;
using System.Text;

namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
	using System.Windows;
	using System.Windows.Controls;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
	using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

	public partial class DBConfigDialog
	{
		/// <summary>
		/// Caller's object; it is written to only at the end of a successful OK.
		/// </summary>
		private readonly IDBConnection _originalConfig;
		/// <summary>
		/// Working copy that the bindings and the edit control change.
		/// </summary>
		private readonly IDBConnection _dbConfig = new DBConfig();
		private readonly DBConfigEditControl DbConfigEditControl;

        /// <summary>
        /// Set only by the constructor; each flag turns on one of the existence checks in
        /// okButton_Click.
        /// </summary>
        private bool _giveWarningIfDatabaseExistOnSave;
        private bool _giveWarningIfDatabaseDoesNotExistOnSave;

		public DBConfigDialog(IDBConnection dbConfig, IEnumerable<DatabaseType> supportedDatabaseTypes, Window owner, bool giveWarningIfDatabaseExistOnSave = false, bool giveWarningIfDatabaseDoesNotExistOnSave = false)
		{
            Owner = owner;
            _giveWarningIfDatabaseExistOnSave = giveWarningIfDatabaseExistOnSave;
            _giveWarningIfDatabaseDoesNotExistOnSave = giveWarningIfDatabaseDoesNotExistOnSave;
            InitializeComponent();
	        
            if (owner != null)
            {
                // The dialog reuses the owner's title when there is one.
                Title = owner.Title;
            }

            _originalConfig = dbConfig;

			// The edits go to the copy so that cancelling does not touch the caller's object;
			// dbConfig must be non-null because its properties are read here.
			CopyConfig(_originalConfig, _dbConfig);

			this.DataContext = _dbConfig;

			DbConfigEditControl = new DBConfigEditControl(_dbConfig, supportedDatabaseTypes);
			DbControlGrid.Children.Add(DbConfigEditControl);

            // An empty Server is treated as a new connection to register rather than one to edit.
            if (_dbConfig != null && string.IsNullOrEmpty(_dbConfig.Server))
            {
                DbControlGroupBox.Header = "Register Database Connection";
            }
            else
            {
                DbControlGroupBox.Header = "Edit Database Connection";
            }

            // Waiting for ContentRendered makes the prompt appear after the dialog is visible
            // rather than during construction.
            ContentRendered += DBConfigDialog_ContentRendered;
		}

        void DBConfigDialog_ContentRendered(object sender, System.EventArgs e)
        {
            if (_dbConfig != null && string.IsNullOrEmpty(_dbConfig.Server))
            {
                MessageBox.Show("Please register connection information to the server where the database will be installed or an existing database will be updated.", "Register Database Connection");
            }
        }

		/// <summary>
		/// Copies nine properties one by one; a property not listed here is neither copied in nor
		/// copied back.
		/// </summary>
		private static void CopyConfig(IDBConnection from, IDBConnection to)
		{
			to.Provider = from.Provider;
			to.ConnectionString = from.ConnectionString;
			to.Database = from.Database;
			to.Password = from.Password;
			to.Server = from.Server;
			to.FailoverPartner = from.FailoverPartner;
			to.UseConnectionString = from.UseConnectionString;
			to.Username = from.Username;
			to.UseWindowsAuthentication = from.UseWindowsAuthentication;
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			// Validation on the copy is switched on just before the control is checked, if the
			// copy supports it.
			if (_dbConfig is IDBConnectionWithValidition)
			{
				((IDBConnectionWithValidition)_dbConfig).ActivateValidation();
			}

			if (!WindowValidator.Validate(DbConfigEditControl))
			{
				// Returning without a DialogResult keeps the dialog open for correction.
				return;
			}

            if (_giveWarningIfDatabaseDoesNotExistOnSave)
            {
                // The connection string is built from the current edits, not from the caller's
                // object.
                var dbManager = new DatabaseManager(_dbConfig.CreateConnectionString(), _dbConfig.Provider);
                if (!dbManager.QueryDatabaseFound())
                {
                    var warningDialog = new DatabaseWarningDialog(this, "Database does not exist. You must create a GalbemexSchool database first.", false);
                    var dialogResult = warningDialog.ShowDialog();

                    // This notice has no cancel button; a true result (OK) stops the save, and any
                    // other close lets it continue.
                    if (dialogResult != null && dialogResult.Value)
                    {
                        return;
                    }
                }
            }

            if (_giveWarningIfDatabaseExistOnSave)
            {
                var dbManager = new DatabaseManager(_dbConfig.CreateConnectionString(), _dbConfig.Provider);
                if (dbManager.QueryDatabaseFound())
                {
                    var warningDialog = new DatabaseWarningDialog(this);
                    var dialogResult = warningDialog.ShowDialog();

                    // Here a false result (Cancel) stops the save, while OK or a null result
                    // continues to the copy back.
                    if (dialogResult != null && !dialogResult.Value)
                    {
                        return;
                    }
                }
            }

			// This is the only place where the caller's object changes.
			CopyConfig(_dbConfig, _originalConfig);

			// Setting DialogResult closes the modal dialog and returns true from ShowDialog.
			DialogResult = true;
		}

        private void _xTestConnection_Click(object sender, RoutedEventArgs e)
        {
            var stringBuilder = new StringBuilder();
            var dbManager = new DatabaseManager(_dbConfig.CreateConnectionString(), _dbConfig.Provider);
            
            System.Exception exception;
            // On failure the message from the out exception is shown, and the database lookup is
            // skipped.
            if (!dbManager.QueryConnectionOk(out exception))
            {
                var msg = "Error connecting: " + exception.Message;
                var warningDialog = new DatabaseWarningDialog(this, msg, false);
                warningDialog.ShowDialog();
                return;
            }

            stringBuilder.AppendLine("Connection without database selected - OK!");

            // This second query runs only once the connection itself has succeeded.
            if (dbManager.QueryDatabaseFound())
            {
                stringBuilder.AppendLine("The specified database was found");
            }
            else
            {
                stringBuilder.AppendLine("The specified database does not exist");
            }

            var dialog = new DatabaseWarningDialog(this, stringBuilder.ToString(), false);
            dialog.ShowDialog();
        }
	}
}
