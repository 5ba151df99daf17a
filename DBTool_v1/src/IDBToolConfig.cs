namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    using System.Collections.Generic;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    /// <summary>
    /// What a program hands the database tool as the DataContext of DBToolMainWindow: its title,
    /// where its connection is stored, how it is loaded and stored, and the DatabaseManager that
    /// knows the program's modules.
    /// </summary>
    public interface IDBToolConfig
    {
        string ApplicationTitle { get; }

        string StorageLocationDescription { get; }

        /// <summary>
        /// Null when no connection is stored yet.
        /// </summary>
        IDBConnection LoadDBConnection();

        void StoreDBConnection(IDBConnection dbConfig);

        DatabaseManager CreateDatabaseManager(string connectionString, DatabaseType databaseType);

        IEnumerable<DatabaseType> GetSupportedDatabaseTypes();
    }
}
