namespace Galbemex.Unique.Common.Libraries.GUI.DBTool_v1
{
    using System;

    /// <summary>
    /// The database tool's screen: the stored connection, which can be edited and tested, and the
    /// scripts that create or update that database. Its DataContext is the program's IDBToolConfig,
    /// inherited from DBToolMainWindow.
    /// </summary>
    public partial class DBToolMainControl
    {
        public DBToolMainControl()
        {
            InitializeComponent();
        }

        public IDBToolConfig DBToolConfig
        {
            get { return DataContext as IDBToolConfig; }
        }

        /// <summary>
        /// Loads the stored connection and lists the scripts its database needs.
        /// </summary>
        public void UpdateScriptList()
        {
            var dbConfig = DBToolConfig.LoadDBConnection();
            DbConfigDisplay.SupportedDatabaseTypes = DBToolConfig.GetSupportedDatabaseTypes();
            DbConfigDisplay.DBConfig = dbConfig;
            ListScripts(dbConfig);
        }

        private void ListScripts(Tools.CommonTools_v1.BusinessLayer.IDBConnection dbConfig)
        {
            if (dbConfig == null)
            {
                ScriptRunner.Disable("Register the database connection first.");
                return;
            }
            try
            {
                ScriptRunner.Enable(DBToolConfig.CreateDatabaseManager(dbConfig.CreateConnectionString(), dbConfig.Provider));
            }
            catch (Exception ex)
            {
                ScriptRunner.Disable("Could not read the database: " + ex.Message);
            }
        }

        /// <summary>
        /// An accepted edit is stored, and the script list follows the new connection.
        /// </summary>
        private void DbConfigDisplay_DBConfigUpdated(object sender, EventArgs e)
        {
            DBToolConfig.StoreDBConnection(DbConfigDisplay.DBConfig);
            ListScripts(DbConfigDisplay.DBConfig);
        }
    }
}
