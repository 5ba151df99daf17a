/*
 * Base class for tests that each use a named SQL Server Express database, reached with Windows
 * authentication. Constructing a test object records its type in a static list. The first read of
 * DbConnection runs Init, which prepares the database. DoDatabaseCleanup later removes types by
 * name and, once none are left, visits every database name seen so far.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer
{
    public abstract class TestDBBaseSA
    {
        #region SA-Framework consts and nested classes

        // SQL-Server må defineres med Integrated Security
        private const string m_connectionString = @"Data Source=.\SQLEXPRESS;Integrated Security=true;";

        /// <summary>
        /// Database names already prepared in this process, shared by all subclasses; only the
        /// first Init for a given name may drop that database.
        /// </summary>
        private static readonly List<string> m_myCreatedDatabases = new List<string>();
        private static readonly List<Type> m_myCreatedTypes = new List<Type>();
        private static int m_cleanup_count;
        /// <summary>
        /// Kept per instance, so each test object runs Init once, even when several objects share
        /// one database.
        /// </summary>
        protected bool m_init;

        protected TestDBBaseSA()
        {
            // Both flags are static, so every construction sets them back to true and replaces any
            // value assigned before this point.
            DropExistingDatabaseBeforeRunningTests = true;
            DropExistingDatabaseAfterRunningTests = true;
            if (!m_myCreatedTypes.Contains(GetType()))
            {
                m_myCreatedTypes.Add(GetType());
            }
        }

        public abstract string DatabaseName { get; }
        public abstract Type[] MyNeededTypes { get; }

        public static bool DropExistingDatabaseBeforeRunningTests { get; set; }
        public static bool DropExistingDatabaseAfterRunningTests { get; set; }

        protected void Init()
        {
            if (m_init)
                return;
            // Set before DbConnection is read below, because that getter calls Init again; the
            // flag makes the inner call return at once instead of recursing.
            m_init = true;
            var manager = new DatabaseManager(DbConnection, DatabaseType.MSSQL);
            // Can't support multiple TestDBSAAbstract with same Database name.
            // Assume they contain the same database and subclasses of same type.
            if (!m_myCreatedDatabases.Contains(DatabaseName))
            {
                m_myCreatedDatabases.Add(DatabaseName);
                if (DropExistingDatabaseBeforeRunningTests)
                {
                    manager.DropDatabase();
                }
            }

            // Runs for every instance, not only for the first one that uses a given database name.
            manager.AddVersionedRepositoryType(MyNeededTypes);
            manager.UpdateAll(true);
        }

        protected string DbConnection
        {
            get
            {
                Init();
                return GetConnectionString(DatabaseName);
            }
        }

        public static void DoDatabaseCleanup(string className)
        {
            m_cleanup_count++;
            // Matched on the short type name, so test classes with the same name in different
            // namespaces are not told apart here.
            var me = m_myCreatedTypes.Where(a => (a.Name == className)).FirstOrDefault();
            if (me != null)
            {
                m_myCreatedTypes.Remove(me);
            }

            // If still some types that have set us up, dont do a database cleanup
            if (m_myCreatedTypes.Count > 0)
                return;
            foreach (var databaseName in m_myCreatedDatabases)
            {
                DatabaseManager manager;
                manager = new DatabaseManager(GetConnectionString(databaseName), DatabaseType.MSSQL);
                if (DropExistingDatabaseAfterRunningTests)
                {
                    manager.DropDatabase();
                }
            }
        }
        #endregion

        protected static string GetConnectionString(string databaseName)
        {
            var t = new SqlConnectionStringBuilder(m_connectionString);
            t.InitialCatalog = databaseName;
            return t.ConnectionString;
        }
    }
}
