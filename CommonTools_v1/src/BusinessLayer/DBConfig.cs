/*
 * Connection settings object whose every setter raises PropertyChanged with its own name, so
 * fields bound in the database dialogs update. The connection-string methods pass the object
 * itself as IDBConnection to ConnectionStringCreator, and CreateConnection pairs the provider's
 * ADO.NET factory with that string. Strings are built from the current values at call time, so
 * later edits leave connections already created untouched.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer
{
    using System;
    using System.Data.Common;

    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    /// <summary>
    /// Connection settings of a module's database, kept in its settings file; bindable in the
    /// database dialogs.
    /// </summary>
    [Serializable]
    public class DBConfig : NotifyPropertyChangedBase, IDBConnection
    {
        private bool _useConnectionString;
        private string _connectionString;
        /// <summary>
        /// A new instance starts with MSSQL as its provider.
        /// </summary>
        private DatabaseType _provider = DatabaseType.MSSQL;
        private string _server;
        private string _database;
        private bool _useWindowsAuthentication;
        private string _username;
        /// <summary>
        /// Stored as entered; it is masked only in the preview string.
        /// </summary>
        private string _password;
        private string _failoverPartner;

        public bool UseConnectionString
        {
            get { return _useConnectionString; }
            // There is no equality check, so every assignment raises PropertyChanged, even one
            // with an unchanged value.
            set { _useConnectionString = value; NotifyPropertyChanged("UseConnectionString"); }
        }

        public string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; NotifyPropertyChanged("ConnectionString"); }
        }

        public DatabaseType Provider
        {
            get { return _provider; }
            set { _provider = value; NotifyPropertyChanged("Provider"); }
        }

        public string Server
        {
            get { return _server; }
            set { _server = value; NotifyPropertyChanged("Server"); }
        }

        public string Database
        {
            get { return _database; }
            set { _database = value; NotifyPropertyChanged("Database"); }
        }

        public bool UseWindowsAuthentication
        {
            get { return _useWindowsAuthentication; }
            set { _useWindowsAuthentication = value; NotifyPropertyChanged("UseWindowsAuthentication"); }
        }

        public string Username
        {
            get { return _username; }
            set { _username = value; NotifyPropertyChanged("Username"); }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; NotifyPropertyChanged("Password"); }
        }

        public string FailoverPartner
        {
            get { return _failoverPartner; }
            set { _failoverPartner = value; NotifyPropertyChanged("FailoverPartner"); }
        }

        /// <summary>
        /// Rebuilt from the current values on each call; nothing is cached.
        /// </summary>
        public string CreateConnectionString()
        {
            return ConnectionStringCreator.CreateConnectionString(this);
        }

        public string PreviewConnectionString()
        {
            return ConnectionStringCreator.PreviewConnectionString(this);
        }

        /// <summary>
        /// A connection of the provider's ADO.NET factory, with the connection string set, not opened.
        /// </summary>
        public DbConnection CreateConnection()
        {
            // The enum name, such as "MSSQL", is turned by DBConnectionTester.ConvertProvider into
            // the invariant name for DbProviderFactories.GetFactory, which throws when no factory
            // is registered under it.
            var connection = DbProviderFactories.GetFactory(DBConnectionTester.ConvertProvider(Provider.ToString())).CreateConnection();
            connection.ConnectionString = CreateConnectionString();
            // Returned unopened; the caller opens and disposes it.
            return connection;
        }
    }
}
