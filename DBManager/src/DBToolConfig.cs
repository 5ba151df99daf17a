namespace Galbemex.Samhandling.Link
{
    using System.Collections.Generic;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
    using Galbemex.Samhandling.Link.LinkBusiness.Tools;
    using Galbemex.Unique.Common.Libraries.GUI.DBTool_v1;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    /// <summary>
    /// Configuration for the link dbtool.
    /// Used by DBToolMainWindow user control to load databse connection, store it and create a database manager
    /// </summary>
    public class DBToolConfig : IDBToolConfig
    {
        /// <summary>
        /// Set by LoadDBConnection. StoreDBConnection writes this whole object to the file with the
        /// connection it is given, so the rest of a loaded config is kept.
        /// </summary>
        public ULServerConfig CurrentServerConfig { get; set; }

        /// <summary>
        /// Title for application (Galbemex Samhandling Link: Database Manager)
        /// </summary>
        public string ApplicationTitle
        {
            get { return "Galbemex Samhandling Link Server Database Manager"; }
        }

        /// <summary>
        /// Description of storage location for the database settings
        /// </summary>
        public string StorageLocationDescription
        {
            // The path is read from the registry each time this text is requested.
            get { return string.Format("Stored in config file: {0} ", ULRegistryHelper.GetServerConfigFilePath()); }
        }

        /// <summary>
        /// Load database connection from .config
        /// </summary>
        public IDBConnection LoadDBConnection()
        {
            // Each load replaces the current server configuration.
            CurrentServerConfig = ULConfigHandler.LoadULServerConfig(ULRegistryHelper.GetServerConfigFilePath());
            // When no configuration can be loaded, the caller gets null instead of a connection.
            if (CurrentServerConfig == null)
                return null;
            return CurrentServerConfig.ULDBConnection;
        }

        /// <summary>
        /// Store database connection.
        /// The connection is put in the current server configuration, or a new one when none was
        /// loaded, which is written to the server config file.
        /// </summary>
        public void StoreDBConnection(IDBConnection dbConfig)
        {
            // Nothing is written when the server is not installed, since the config file path
            // comes from its registry setting.
            if (ULRegistryHelper.IsUniqueLinkInstalled())
            {
                if (CurrentServerConfig == null)
                    CurrentServerConfig = new ULServerConfig();
                // A connection added in the dialog is a plain DBConfig; the server config holds a ULDBConnection.
                CurrentServerConfig.ULDBConnection = dbConfig as ULDBConnection ?? new ULDBConnection
                {
                    Provider = dbConfig.Provider, UseConnectionString = dbConfig.UseConnectionString, ConnectionString = dbConfig.ConnectionString,
                    Server = dbConfig.Server, Database = dbConfig.Database, UseWindowsAuthentication = dbConfig.UseWindowsAuthentication,
                    Username = dbConfig.Username, Password = dbConfig.Password, FailoverPartner = dbConfig.FailoverPartner
                };
                ConfigHandler.WriteToFile(ULRegistryHelper.GetServerConfigFilePath(), CurrentServerConfig);
            }
        }

        /// <summary>
        /// Create a new database manager
        /// </summary>
        public DatabaseManager CreateDatabaseManager(string connectionString, DatabaseType databaseType)
        {
            return FactoryDatabaseManager.CreateDatabaseManager(connectionString, databaseType);
        }

        /// <summary>
        /// Returns a List with supported DatabaseTypes for VSL Server
        /// </summary>
        public IEnumerable<DatabaseType> GetSupportedDatabaseTypes()
        {
            // Only SQL Server is offered, so the list always holds exactly one type.
            List<DatabaseType> l = new List<DatabaseType>();
            l.Add(DatabaseType.MSSQL);

            return l;
        }
    }
}
