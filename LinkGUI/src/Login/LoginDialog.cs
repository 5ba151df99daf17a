/*
 * Runs the login flow against a backend. The hosted LoginControl supplies the chosen
 * ServiceConnection, and both the OK button and auto-connect pass it to Connect. Connect works on
 * a clone of that connection and asks for a missing password. For local database connections it
 * checks the database and offers to create or update it. It then builds a BusinessWebservice and
 * shows serial-key and user/password dialogs when they are needed. The backend is stored only when
 * every step succeeds, and any exception raised inside Connect is shown as an error and counts as
 * a failure.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Serial;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Samhandling.Link.LinkGUI.Common;
using Galbemex.Samhandling.Link.LinkGUI.CustomControls;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Samhandling.Link.LinkGUI.Login.Properties;
using Microsoft.Win32;

namespace Galbemex.Samhandling.Link.LinkGUI.Login
{
	public partial class LoginDialog
	{
		/// <summary>
		/// Created in the constructor; it supplies the configuration list and the current
		/// selection.
		/// </summary>
		readonly LoginControl _loginControl;
		/// <summary>
		/// Clone of the connection last passed to Connect. It is set before the password prompt, so
		/// it can still hold a connection whose attempt failed.
		/// </summary>
		ServiceConnection _selectedConnection;
		/// <summary>
		/// Assigned only at the end of a fully successful Connect; otherwise it stays null.
		/// </summary>
		IGalbemexLinkService _connectedBackend;

		/// <summary>
		/// Form som håndterer login mot backend
		/// </summary>
		/// <param name="applicationName">applikasjonsnavnet som blir satt i _selectedConnection.connectionString</param>
		/// <param name="owner"></param>
		public LoginDialog(string applicationName, Window owner)
		{
			Owner = owner;
			_loginControl = new LoginControl(applicationName);

			_loginControl.HorizontalAlignment = HorizontalAlignment.Stretch;
			_loginControl.VerticalAlignment = VerticalAlignment.Stretch;
			_loginControl.Margin = new Thickness(8, 8, 8, 0);
			Grid.SetRow(_loginControl, 1);
			InitializeComponent();
			// LayoutRoot is only available after InitializeComponent, so the control is added here
			// rather than before that call.
			LayoutRoot.Children.Add(_loginControl);
			_loginControl.ConnectionSelected += _loginControl_ConnectionSelected;
		}

		/// <summary>
		/// Keeps OK enabled only while the control reports a selected connection; a null selection
		/// disables it.
		/// </summary>
		private void _loginControl_ConnectionSelected(object sender, ServiceConnection e)
		{
			if (e == null)
			{
				okButton.IsEnabled = false;
				return;
			}
			okButton.IsEnabled = true;
		}

		/// <summary>
		/// Getter som gir ut det backendet som ble opprettet i _selectedConnection
		/// Null dersom tilkobling ikke har funnet sted. Denne må hentes ut etter ShowDialog!
		/// </summary>
		public IGalbemexLinkService ConnectedBackend
		{
			get { return _connectedBackend; }
		}

		/// <summary>
		/// Hides Window.ShowDialog so a plain call goes through the overload without auto-connect.
		/// A call made through a Window reference skips this.
		/// </summary>
		public new bool? ShowDialog()
		{
			return ShowDialog(false);
		}

		/// <summary>
		/// With autoConnect, only the first connection marked UseAsDefault is tried. On success it
		/// returns true without ever showing the window. On failure it breaks out and shows the
		/// dialog as usual.
		/// </summary>
		public bool? ShowDialog(bool autoConnect)
		{
			if (autoConnect)
			{
				foreach (var connection in _loginControl.Config.ServiceConnections)
				{
					if (connection.UseAsDefault)
					{
						if (!Connect(connection))
						{
							break;
						}
						return true;
					}
				}
			}
			return base.ShowDialog();
		}

		/// <summary>
		/// Gir ut den markerte tilkoblingsstrengen. Null dersom tilkobling ikke har funnet sted. Denne må hentes ut etter ShowDialog!
		/// </summary>
		public string SelectedConnectionString
		{
			get
			{
				if (_selectedConnection == null || _selectedConnection.ULDBConnection == null)
				{
					return null;
				}
				// Built only from ULDBConnection, so a connection without a database part yields
				// null.
				return ConnectionStringCreator.CreateConnectionString(_selectedConnection.ULDBConnection);
			}
		}

		private void okButton_Click(object sender, RoutedEventArgs e)
		{
			ConnectAndClose(_loginControl.SelectedServiceConnection);
		}

		/// <summary>
		/// Setting DialogResult closes the modal window. After a failure the dialog stays open so
		/// the user can retry.
		/// </summary>
		private void ConnectAndClose(ServiceConnection s)
		{
			if (Connect(s))
			{
				DialogResult = true;
			}
		}

		private bool Connect(ServiceConnection s)
		{
			try
			{
				// trap for å unngå eventuelle exceptions
				if (s == null)
				{
					return false;
				}

				// Working on a clone means the password typed at the prompt goes into the copy,
				// not into the configured entry.
				_selectedConnection = Cloner.Clone(s);

				// prompt for password
				if (!EnforcePassword(_selectedConnection))
				{
					return false;
				}

				// perform check for db creation or update, if this is a direct connection
				if (!CheckDbUpdateOrCreate(_selectedConnection))
				{
					// This also returns false right after a create or update, so the user must
					// press OK again to connect to the prepared database.
					return false;
				}

				// initial webservice vs db er kompatible 
				var connection = new BusinessWebservice(_selectedConnection);

				// serienummer inn dialog
				var serial = connection.getSerialKey();
				if (!SerialWrapper.IsValidSerial(serial))
				{
					SerialKeyDialog serialDialog = new SerialKeyDialog(connection);
					var okKlicked = serialDialog.ShowDialog();
					if (okKlicked == null || okKlicked == false)
					{
						return false;
					} // else all is ok
				}

				// User/Pass
				var users = connection.GetUsers();
				// The user/password dialog appears only if the backend has at least one user; with
				// zero users login goes on without credentials.
				if (users.Count > 0)
				{
					var userDialog = new UserPassDialog(connection);
					var okKlicked = userDialog.ShowDialog();
					if (okKlicked == null || okKlicked == false)
					{
						return false;
					} // else all is ok
				}

				_connectedBackend = connection;
				return true;
			}
			catch (Exception ex)
			{
				// This also catches the connection exception rethrown by CheckDbUpdateOrCreate and
				// the out-of-range error from EnforcePassword.
				DialogHandler.Error("Connection to backend failed", ex);
				return false;
			}
		}

		/// <summary>
		/// Returns true at once for non-local connections. For a local database it returns true
		/// only when the database exists and has no pending updates.
		/// </summary>
		bool CheckDbUpdateOrCreate(ServiceConnection connection)
		{
			if (!IsDirectDbConnection(connection.ConnectionType))
			{
				return true;
			}

			// The database type is fixed to MSSQL whatever the configured server is.
			var dm = FactoryDatabaseManager.CreateDatabaseManager(connection.ULDBConnection.CreateConnectionString(), DatabaseType.MSSQL);
			Exception dbConnectionException;
			var connectionOk = dm.QueryConnectionOk(out dbConnectionException);

			if (connectionOk)
			{
				var dbFound = dm.QueryDatabaseFound();
				if (!dbFound)
				{
					// Whatever the user answers, Connect stops here; an existing server config
					// without a database server may then be pointed at this connection.
					CreateDb(dm, connection.ULDBConnection.Database);
					if (ULRegistryHelper.IsUniqueLinkInstalled())
					{
						var path = ULRegistryHelper.GetServerConfigFilePath();
						if (path != null)
						{
							var serverConfig = ULConfigHandler.LoadULServerConfig(path);
							if (serverConfig == null || serverConfig.ULDBConnection == null ||
								 StringHelper.IsNullOrEmpty(serverConfig.ULDBConnection.Server))
							{
								if (DialogHandler.Question(Properties.Resources.CreateDbCaption, Properties.Resources.UseCurrentConnectionForServer))
								{
									if (serverConfig == null)
									{
										serverConfig = new ULServerConfig();
									}
									serverConfig.ULDBConnection = connection.ULDBConnection;
									ConfigHandler.WriteToFile(path, serverConfig);
									DialogHandler.Message(Properties.Resources.CreateDbCaption, Properties.Resources.UseCurrentConnectionForServerIntegratedAuth);
								}
							}
						}
					}
					return false;
				}
				else
				{
					var dbNeedsUpdate = DbNeedsUpdate(dm);
					if (dbNeedsUpdate)
					{
						UpdateDb(dm);
						return false;
					}
				}
			}
			else
			{
				// Passed up to Connect's catch, which shows it as a connection error.
				throw dbConnectionException;
			}

			return true;
		}

		static bool DbNeedsUpdate(DatabaseManager dm)
		{
			// Any entry in the update list means the database needs updating.
			var updateList = dm.GetUpdatelist();
			if (updateList.Count > 0)
			{
				return true;
			}
			return false;
		}

		static bool IsDirectDbConnection(ConnectionType connectionType)
		{
			if (connectionType != ConnectionType.LocalDatabaseConnection)
			{
				return false;
			}
			return true;
		}

		void CreateDb(DatabaseManager dm, string databaseName)
		{
			if (DialogHandler.Question(Properties.Resources.CreateDbCaption,
			                           string.Format(Properties.Resources.CreateDbQuestion, databaseName), Properties.Resources.CreateDbButton, Properties.Resources.Cancel))
			{
				ScriptRunnerDialog scriptRunner = new ScriptRunnerDialog(dm);
				scriptRunner.ShowDialog();
			}
		}

		void UpdateDb(DatabaseManager dm)
		{
			if (
				DialogHandler.Question(Properties.Resources.UpdateDbCaption, Properties.Resources.UpdateDbQuestion, Properties.Resources.UpdateDbButton,
				                       Properties.Resources.Cancel))
			{
				ScriptRunnerDialog scriptRunner = new ScriptRunnerDialog(dm);
				scriptRunner.ShowDialog();
			}
		}

		static bool EnforcePassword(ServiceConnection connection)
		{
			if (connection == null)
			{
				// this should not happen
				return false;
			}

			switch (connection.ConnectionType)
			{
				case ConnectionType.LocalDatabaseConnection:
					return EnforcePasswordDBConnection(connection.ULDBConnection);
				case ConnectionType.WebserviceConnection:
					return EnforcePasswordWSConnection(connection.WSConnection);
				default:
					// Thrown for any connection type other than the two handled; Connect catches
					// it.
					throw new ArgumentOutOfRangeException();
			}
		}

		static bool EnforcePasswordDBConnection(ULDBConnection connection)
		{
			if (connection == null)
			{
				return false;
			}

			// In connection-string and Windows-authentication modes no password prompt is needed.
			if (connection.UseConnectionString)
			{
				return true;
			}

			if (connection.UseWindowsAuthentication)
			{
				return true;
			}

			// The prompt appears only when no password is stored. A null result means cancel and
			// aborts the login.
			if (string.IsNullOrEmpty(connection.Password))
			{
				var password = DialogHandler.GetPassword();
				if (password == null)
				{
					return false;
				}

				// Written into the clone, so the typed password does not reach the saved
				// configuration through this path.
				connection.Password = password;
			}
			return true;
		}

		static bool EnforcePasswordWSConnection(ULWSConnection connection)
		{
			if (connection == null)
			{
				return false;
			}

			// Same rule as for database connections: prompt only when empty, and treat null as
			// cancel.
			if (string.IsNullOrEmpty(connection.Password))
			{
				var password = DialogHandler.GetPassword();
				if (password == null)
				{
					return false;
				}

				connection.Password = password;
			}
			return true;
		}
	}
}
