using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// Main class to interact with the DataAccessLayer. 
    /// All "IDataLayerBase" must register using the Add method before anything else is done.
    /// </summary>
    public class DatabaseManager
    {
        #region Public variables

        public delegate IDBHelper CreatePostgreSQLHelper(string connectionString);
        /// <summary>
        /// Function to call to create a connection object to the postgresql engine.
        /// Has to be set first before using a DatabaseType.POSTGRESQL.
        /// </summary>
        public static CreatePostgreSQLHelper CreatePostgreSQL { get; set; }

        public delegate IDBHelper CreateSqlServerCeHelper(string connectionString);
        /// <summary>
        /// Function to call to create a connection object to the SQL Server Compact engine.
        /// Has to be set first before using a DatabaseType.MSSQLCOMPACT.
        /// </summary>
        public static CreateSqlServerCeHelper CreateSqlServerCe { get; set; }

        public delegate IDBHelper CreateMariaDbHelper(string connectionString);
        /// <summary>
        /// Function to call to create a connection object to the MariaDB engine.
        /// Has to be set first before using a DatabaseType.MARIADB.
        /// </summary>
        public static CreateMariaDbHelper CreateMariaDb { get; set; }

        /// <summary>
        /// Callback used to report progress of the database update.
        /// </summary>
        public delegate void DatabaseUpdateEvent(string scriptname, bool errorOccurred, string error);

        #endregion

        #region Private variables

        private readonly IDBHelper _dbHelper = null;

        private readonly List<IDataLayerBase> _list = new List<IDataLayerBase>();

        #endregion

        public DatabaseManager(string connectionString, DatabaseType databaseType)
        {
            switch (databaseType)
            {
                case DatabaseType.MSSQL:
                case DatabaseType.MSSQL2005:
                    _dbHelper = new DbMsSqlHelper(connectionString);
                    break;
                case DatabaseType.ORACLE:
                    _dbHelper = new DbOracleHelper(connectionString);
                    break;
                case DatabaseType.POSTGRESQL:
                    if (CreatePostgreSQL == null)
                    {
                        throw new Exception("Trying to create PostgreSQL DB manager without having set the CreatePostgreSQL delegate first.");
                    }
                    _dbHelper = CreatePostgreSQL(connectionString);
                    break;
                case DatabaseType.MSSQLCOMPACT:
                    if(CreateSqlServerCe == null)
                        throw new Exception("Trying to create PostgreSQL DB manager without having set the CreatePostgreSQL delegate first.");
                    _dbHelper = CreateSqlServerCe(connectionString);
                    break;
                case DatabaseType.MARIADB:
                    if(CreateMariaDb == null)
                        throw new Exception("Trying to create MariaDb manager without having set the CreateMariaDb delegate first.");
                    _dbHelper = CreateMariaDb(connectionString);
                    break;
                default:
                    throw new ArgumentOutOfRangeException("databaseType");
            }
        }

        /// <summary>
        /// Add a class containing the database configuration, see IDataLayerBase for info about this.
        /// </summary>
        /// <param name="dl"></param>
        public void Add(IDataLayerBase dl)
        {
            if (dl == null)
            {
                throw new NullReferenceException("IDataLayerBase");
            }
            _list.Add(dl);
        }

        /// <summary>
        /// Add a repository class. Using repository classes enables typed database access.
        /// A repository class must inherit from IVersionedRepository and be annotated with the
        /// VersionedRepository attribute. 
        /// </summary>
        /// <param name="t"></param>
        public void AddVersionedRepositoryType(Type t)
        {
            var w = new VersionedRepositoryInfoWrapper(t);
            if(w.WrappedAttribute != null)
                _list.Add(w);
        }

        /// <summary>
        /// See documentation for DatabaseManager.AddVersionedRepositoryType(Type t).
        /// </summary>
        public void AddVersionedRepositoryType(IEnumerable<Type> types)
        {
            foreach(var t in types)
            {
                var w = new VersionedRepositoryInfoWrapper(t);
                if(w.WrappedAttribute != null)
                    _list.Add(w);
            }
        }

        /// <summary>
        ///  Add a collection of classes containing the database configuration, see IDataLayerBase for info about this.
        /// </summary>
        /// <param name="list"></param>
        public void Add(IEnumerable<IDataLayerBase> list)
        {
            _list.AddRange(list);
        }

        /// <summary>
        /// Adds a class by its type. Gets instance automatically.
        /// </summary>
        /// <param name="typeIDataLayerBase"></param>
        public void Add(Type typeIDataLayerBase)
        {
            var instance = (IDataLayerBase)Activator.CreateInstance(typeIDataLayerBase, new object[] { null });
            Add(instance);
        }

        /// <summary>
        /// Adds a collection of types, see the add(type) for more details.
        /// </summary>
        /// <param name="typeIDataLayerBaseArray"></param>
        public void Add(IEnumerable<Type> typeIDataLayerBaseArray)
        {
            foreach (var type in typeIDataLayerBaseArray)
            {
                Add(type);
            }
        }

        /// <summary>
        /// Check if the database needs update.
        /// </summary>
        /// <exception cref="UpdateModuleException">This will be thrown if there is an error in the updating of the database.</exception>
        public void UpdateAll()
        {
            UpdateAll(false);
        }

        /// <summary>
        /// Same as UpdateAll(true), except that it calls the specified callback.
        /// This is used to report progress back to a GUI. See DatabaseUpdateEvent.
        /// 
        /// Callback is called in the following situations:
        /// 1. Updating of a script (before attempt). Name of script, inactive.
        /// 2. Successful update of a script, name of script, inactive
        /// 3. Erroneous update of a script, name of script, active, error message.
        /// 
        /// This allows you to count the number of times this function was invoked and thus show the user where in the
        /// process the updates are. Note: When you receive erroneous.. You can get three calls in a row for the same 
        /// script.
        /// </summary>
        public bool GuiUpdate(DatabaseUpdateEvent eventhandler)
        {
            _updateCallback = eventhandler;
            try
            {
                UpdateAll(true); 
            }
            catch (UpdateModuleException)
            {
                return false;
            }
            return true;
        }

        private DatabaseUpdateEvent _updateCallback = null;

        /// <summary>
        /// Checks if the connection string will allow the application to talk to the database.
        /// However, the database does not need to exist.
        /// </summary>
        /// <returns></returns>
        public bool QueryConnectionOk(out Exception error)
        {
            try
            {
                using (var connection = _dbHelper.GetConnectionWithoutDatabaseSelected())
                {
                    //No database specified in connection info, thus this will attempt a "normal" connection to the server
                    connection.Open();
                }
            }
            catch (Exception ex)
            {
                error = ex;
                return false;
            }
            error = null;
            return true;
        }

        /// <summary>
        /// Checks if the connection string will allow the application to talk to the database.
        /// The database must exist for this to return true.
        /// </summary>
        /// <returns></returns>
        public bool QueryConnectionOkWithDatabaseSelected(out Exception error)
        {
            try
            {
                using (_dbHelper.GetConnection())
                {
                }
            }
            catch (Exception ex)
            {
                error = ex;
                return false;
            }
            error = null;
            return true;
        }
        
        /// <summary>
        /// Checks if the database is found by checking the for a specific table.
        /// Note: Not all databases depend on this. Generalization is limited!!!
        /// </summary>
        public bool QueryDatabaseFound()
        {
            return _dbHelper.QueryDatabaseFound();
        }

        /// <summary>
        /// Checks to see if updates are needed, but doesn't actually perform any updates or creations
        /// </summary>
        /// <returns></returns>
        public List<string> GetUpdatelist()
        {
            var to_return = new List<string>();

            bool firstCreate = !_dbHelper.QueryDatabaseFound();

            List<DataModuleInfo> dmi;
            if (firstCreate)
            {
                to_return.Add("Create Database");
                dmi = GetUpdateList(null, null);
            }
            else
            {
                using (var connection = _dbHelper.GetConnection())
                {
                    dmi = GetUpdateList(null, connection);
                }
            }

            foreach (var di in dmi)
            {
                foreach (var vj in di.UpdatePath)
                {
                    to_return.Add(vj.ResourceNameFriendly);
                }
            }
            return to_return;
        }

        /// <summary>
        /// Check if the database needs update.
        /// </summary>
        public bool UpdateAll(bool also_create_db)
        {
            //Create the database
            bool createdDatabase = false;
            if (also_create_db)
            {
                createdDatabase = CreateDatabase();
            }

            //Update the database
            using (var sqlConnection = _dbHelper.GetConnection())
            {
                System.Data.IDbTransaction transaction;

                try
                {
                    //create an transaction
                    _dbHelper.AssertReadCommittedSnapshot(sqlConnection);
                    transaction = _dbHelper.BeginTransaction(sqlConnection);
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not update the database, please make sure no one else is connected to the database", ex);
                }

                var updateList = GetUpdateList(transaction, sqlConnection);

                foreach (var moduleInfo in updateList)
                {
                    UpdateDatabaseModule(transaction, sqlConnection, moduleInfo);
                }

                //Run all the static transaction scripts
                foreach (var moduleInfo in updateList)
                {
                    var staticScript = GetStaticScript(moduleInfo.DataClass);
                    if (!string.IsNullOrEmpty(staticScript))
                    {
                        var staticSql = GetResource(moduleInfo.DataClass, staticScript);
                        if (!string.IsNullOrEmpty(staticSql))
                        {
                            Log.Info(string.Format(
                                "Running static script in transaction for module ({0}). Script name ({1})",
                                moduleInfo.DataClass.ModuleName, staticScript), null);
                            _dbHelper.DoSqlCommand(sqlConnection, staticSql, transaction);
                            Log.Info(string.Format("Successfully ran static script ({0}) for module ({1}).", staticScript, moduleInfo.DataClass.ModuleName)  
                                , null);
                        }
                    }
                }
                transaction.Commit();

                //Run all the non-transaction static scripts
                foreach (var moduleInfo in updateList)
                {
                    var staticScript = GetStaticScriptNoTransaction(moduleInfo.DataClass);
                    if (!string.IsNullOrEmpty(staticScript))
                    {
                        var staticSql = GetResource(moduleInfo.DataClass, staticScript);
                        if (!string.IsNullOrEmpty(staticSql))
                        {
                            Log.Info(string.Format(
                                "Running static script outside of transaction for module ({0}). Script name ({1})",
                                moduleInfo.DataClass.ModuleName, staticScript), null);
                            _dbHelper.DoSqlCommand(sqlConnection, staticSql, transaction);
                            Log.Info(string.Format("Successfully ran static script ({0}) for module ({1}).", staticScript, moduleInfo.DataClass.ModuleName)
                                , null);
                        }
                    }
                }
            }
            return createdDatabase;
        }

        /// <summary>
        /// Gets a list of the modules that needs updating
        /// </summary>
        /// <returns></returns>
        public List<DataModuleInfo> GetModulesNeedingUpdate()
        {
            using (var sqlConnection = _dbHelper.GetConnection())
            {
                System.Data.IDbTransaction transaction;

                try
                {
                    //create an transaction
                    _dbHelper.AssertReadCommittedSnapshot(sqlConnection);
                    transaction = _dbHelper.BeginTransaction(sqlConnection);
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not update the database, please make sure no one else is connected to the database", ex);
                }

                var updateList = GetUpdateList(transaction, sqlConnection);

                if (updateList == null)
                    return null; //No database found

                for (int i = updateList.Count - 1; i >= 0; i--)
                {
                    var m = updateList[i];
                    if (m.CurrentModuleVersion == m.DataClass.RequiredModuleVersion)
                    {
                        updateList.RemoveAt(i);
                    }
                }
                return updateList;
            }
        }

        /// <summary>
        /// Create a database user.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void CreateDatabaseUser(string username, string password, bool readOnlyUser)
        {
            _dbHelper.CreateDatabaseUser(username, password, readOnlyUser);
        }

        /// <summary>
        /// Delete a databaseuser
        /// </summary>
        /// <param name="username"></param>
        public void DropDatabaseUser(string username)
        {
            _dbHelper.DropDatabaseUser(username);
        }

        #region Private methods
        private string GetStaticScript(IDataLayerBase dl)
        {
            var allResources = (dl.DbScriptAssembly ?? dl.DataLayerType.Assembly).GetManifestResourceNames();

            //Find potensial update scripts
            var reg = new Regex(string.Format(".*{0}-{1}-static-transaction.sql", dl.ModuleName, _dbHelper.GetMyDatabaseScriptName()));

            foreach (var resource_name in allResources)
            {
                var m = reg.Match(resource_name);
                if (m.Success)
                {
                    //found
                    return resource_name;
                }
            }
            return null;
        }

        private string GetStaticScriptNoTransaction(IDataLayerBase dl)
        {
            var allResources = (dl.DbScriptAssembly ?? dl.DataLayerType.Assembly).GetManifestResourceNames();

            //Find potensial update scripts
            var reg = new Regex(string.Format(".*{0}-{1}-static-notransaction.sql", dl.ModuleName, _dbHelper.GetMyDatabaseScriptName()));

            foreach (var resource_name in allResources)
            {
                var m = reg.Match(resource_name);
                if (m.Success)
                {
                    //found
                    return resource_name;
                }
            }
            return null;
        }

        private List<DataModuleInfo> GetUpdateList(IDbTransaction transaction, IDbConnection connection)
        {
            var out_list = new List<DataModuleInfo>();

            foreach (var dl in _list)
            {
                if (dl == null)
                {
                    throw new Exception("Cannot Add to DatabaseManager a null reference");
                }
                var dmi = new DataModuleInfo();
                out_list.Add(dmi);

                dmi.DataClass = dl;
                if (connection != null)
                {
                    dmi.CurrentModuleVersion = _dbHelper.GetDatabaseVersion(transaction, connection, dmi.DataClass.ModulePrefix);
                }
                else
                {
                    dmi.CurrentModuleVersion = "0"; //Assume fresh install
                }

                dmi.UpdatePath = new List<VersionJump>();
                
                if (dmi.CurrentModuleVersion != dmi.DataClass.RequiredModuleVersion)
                {
                     Log.Info(string.Format
                        ("Found required database update for module ({0}). Current module version ({1}), required module version ({2})."
                        , dmi.DataClass.ModuleName, dmi.CurrentModuleVersion, dmi.DataClass.RequiredModuleVersion), null);

                    //Find needed update
                    var allJumps = VersionJump.GetJumpList(dmi.DataClass, _dbHelper.GetMyDatabaseScriptName());

                    //Build graph for finding correct update sequence (may involve downgrades and such)
                    var graph = new Dijkstra<NumberVersion, VersionJump>();
                    foreach (var vj in allJumps)
                    {
                        graph.AddNodesAndPath(vj.FromVersion, vj.ToVersion, vj);
                    }

                    dmi.UpdatePath = graph.GetShortestWalkPath((NumberVersion)dmi.CurrentModuleVersion,
                                                      (NumberVersion)dmi.DataClass.RequiredModuleVersion);

                    if (dmi.UpdatePath == null || dmi.UpdatePath.Count == 0)
                        throw new Exception(string.Format("The software must be updated. Module {0} requires an upgrade/downgrade from version {1} to version {2} but some of the scripts needed are missing.", dmi.DataClass.ModuleName, dmi.CurrentModuleVersion, dmi.DataClass.RequiredModuleVersion));
                }
            }
            return out_list;
        }

        void GuiCallback(string script, bool error_occurred, string error)
        {
            if (_updateCallback == null)
                return;
            _updateCallback(script, error_occurred, error);
        }

        /// <summary>
        /// Start updating the database.
        /// 
        /// Note: The database must exist.
        /// </summary>
        private void UpdateDatabaseModule(IDbTransaction transaction, IDbConnection sqlConnection, DataModuleInfo dmi)
        {
            if (dmi.UpdatePath == null)
                return;

            foreach (var vj in dmi.UpdatePath)
            {
                var v_before = (NumberVersion)_dbHelper.GetDatabaseVersion(transaction, sqlConnection, dmi.DataClass.ModulePrefix);
                if (v_before != vj.FromVersion)
                {
                    var error = string.Format("Unable to update database, current database version is different from what is expected by the update script. Actual database version for module {0} was {1}, but the script needs version {2}", dmi.DataClass.ModuleName, v_before, vj.FromVersion);
                    GuiCallback(vj.ResourceNameFriendly, true, error);
                    throw new UpdateModuleException(error);
                }

                var sqlText = GetResource(dmi.DataClass, vj.ResourceName);
                if (string.IsNullOrEmpty(sqlText))
                {
                    var error = string.Format("Unable to update database, the database script is empty: {0}", vj.ResourceName);
                    GuiCallback(vj.ResourceNameFriendly, true, error);
                    throw new UpdateModuleException(error);
                }

                var um = vj.UpgradeModule;
                try
                {
                    if (um != null)
                    {
                        um.Init(sqlConnection, transaction);
                        um.RunBefore();
                    }
                    _dbHelper.DoSqlCommand(sqlConnection, sqlText, transaction);
                    if (um != null)
                    {
                        um.RunAfter();
                    }
                }
                catch (Exception ex)
                {
                    string upgrade_module_string = "";
                    if (um != null)
                    {
                        upgrade_module_string = string.Format(" The upgrade module used was ({0}) from version ({1}) to version ({2})).", um.GetType().Name, um.FromVersion, um.ToVersion);
                    }
                    var error =
                        string.Format(
                            "Database update did not succeed in updating the database. The update script used was: {0}.{1} The exception was: {2}",
                            vj.ResourceName, upgrade_module_string, um != null ? ex.ToString() : ex.Message);
                    GuiCallback(vj.ResourceNameFriendly, true, error);
                    throw new UpdateModuleException(error, ex);
                }

                var v_after = (NumberVersion)_dbHelper.GetDatabaseVersion(transaction, sqlConnection, dmi.DataClass.ModulePrefix);
                if (v_after != vj.ToVersion)
                {
                    var error = string.Format("Database update did not succeed in updating the database. The update script used was: {0}. Version did not correctly update from {1} to {2} (after script it was {3})", vj.ResourceName, vj.FromVersion, vj.ToVersion, v_after);
                    GuiCallback(vj.ResourceNameFriendly, true, error);
                    throw new UpdateModuleException(error);
                }
                GuiCallback(vj.ResourceNameFriendly, false, null);
                Log.Info(string.Format("Successfully updated module ({0}) to version ({1}).", dmi.DataClass.ModuleName, v_after), null);
            }
        }


        /// <summary>
        /// Query the current database version.
        /// Will only work if the database already exists. If it does not exist an exception will be thrown.
        /// </summary>
        /// <returns></returns>
        public String QueryVersionString(string modulePrefix)
        {
            string retval;
            using (var connection = _dbHelper.GetConnection())
            {
                retval = _dbHelper.GetDatabaseVersion(null, connection, modulePrefix);
            }
            return retval;
        }
        

        private bool CreateDatabase()
        {
            try
            {
                var result = _dbHelper.CreateDatabase();
                if (result)
                {
                    GuiCallback("Create Database", false, null);
                }
                return result;
            }
            catch (Exception e)
            {
                GuiCallback("Create Database", true, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Removes the database.
        /// This function does not take any of the currently loaded IDataLayerBase modules into account.
        /// </summary>
        public void DropDatabase()
        {
            _dbHelper.DropDatabase();
        }

        static string GetResource(IDataLayerBase o,string resource_name)
        {
            var assembly = o.DbScriptAssembly ?? o.DataLayerType.Assembly;
            var stream = assembly.GetManifestResourceStream(resource_name);
            if (stream == null)
            {
                throw new Exception(string.Format("Unable to update database, could not load sql script: {0}", resource_name));
            }
            var sr = new System.IO.StreamReader(stream);
            return sr.ReadToEnd();
        }

        #endregion
    }
}
