using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer
{
    /// <summary>
    /// This is a common class you could use for the database unit-tests of a singe business layer. If you need to 
    /// combine multiple business layers in unit-tests then perhaps this class will not suite your needs since you
    /// will need a common database for several business layers. Then you could create a single test project for the
    /// database unit-tests and create a TestDB class for creating the multiple database at once before testing all 
    /// business layers.
    ///
    /// No need to call Dispose() on the business layers in the database unit-tests, the database will simply be
    /// dropped during cleanup.
    /// </summary>
    public abstract class TestDBBase
    {
        /// <summary>
        /// Local default server with Windows login. Each test database sets only its catalog
        /// through GetConnectionString.
        /// </summary>
        private const string m_connectionString = "Data Source=.\\;Integrated Security=true;";

        /// <summary>
        /// Static across all test classes in the run, so each database is dropped at most once at
        /// first Init and once at final cleanup.
        /// </summary>
        private static readonly List<string> m_myCreatedDatabases = new List<string>();
        private static readonly List<Type> m_myCreatedTypes = new List<Type>();

        private static int m_cleanup_count = 0;
        protected bool m_init = false;

        protected TestDBBase()
        {
            if (!m_myCreatedTypes.Contains(GetType()))
            {
                m_myCreatedTypes.Add(GetType());
            }
        }

        protected void Init()
        {
            if (m_init)
            {
                return;
            }
            m_init = true;

            var dm = new DatabaseManager(DbConnection, DatabaseType.MSSQL);

            if (!m_myCreatedDatabases.Contains(DatabaseName))
            {
                m_myCreatedDatabases.Add(DatabaseName);
                // Dropped first only on the first Init of that name in the process, so a leftover
                // database from an earlier run is discarded.
                dm.DropDatabase();
            }

            dm.Add(MyNeededTypes);
            // Each Init creates or updates the schema for this class's types.
            dm.UpdateAll(true);
        }

        protected string DbConnection
        {
            get
            {
                Init();

                return GetConnectionString(DatabaseName);
            }
        }

        public abstract string DatabaseName { get; }
        public abstract Type[] MyNeededTypes { get; }

        /// <summary>
        /// Drops every created database only once every registered test class has called it with
        /// its class name. An unknown name removes nothing.
        /// </summary>
        public static void DoDatabaseCleanup(string className)
        {
            m_cleanup_count++;

            var someType = m_myCreatedTypes.Where(a => a.Name == className).FirstOrDefault();
            if (someType != null)
            {
                m_myCreatedTypes.Remove(someType);
            }

            if (m_myCreatedTypes.Count > 0)
            {
                return;
            }

            foreach (string dbName in m_myCreatedDatabases)
            {
                var dm = new DatabaseManager(GetConnectionString(dbName), DatabaseType.MSSQL);
                dm.DropDatabase();
            }
        }

        protected static string GetConnectionString(string databaseName)
        {
            var builder = new SqlConnectionStringBuilder(m_connectionString);
            builder.InitialCatalog = databaseName;

            return builder.ConnectionString;
        }
    }
}
