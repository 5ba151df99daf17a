using System;
using System.Collections.Generic;
using System.Data.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using System.Transactions;
using System.Data;
using System.Reflection;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// Base for LINQ to SQL data layers; every DataContext it creates is kept and disposed
    /// together, and the schema version is checked on each SetConnection.
    /// </summary>
    public abstract class DataLayerBase<T>: IDataLayerBase, IDisposable where T:DataContext
    {
        private readonly List<T> listDC = new List<T>();

        protected DataLayerBase(string connectionString)
        {
            // By using SetConnection with connectionstring validation, checkdatabse is initiated.
            SetConnection(connectionString);

        }
        #region IDataLayerBase

        public abstract string RequiredModuleVersion { get; }
        public abstract string ModuleName { get; }
        public abstract string ModulePrefix { get; }
        public abstract Assembly DbScriptAssembly { get; }

        public Type DataLayerType { get { return GetType(); } } 

        #endregion

        #region IDisposable Members
        string m_connectionString;
        T m_DC;
        /// <summary>
        /// Disposing the dataclass. If there is a transaction, the datacontexts are disposed
        /// when the transaction completes.
        /// </summary>
        public void Dispose()
        {
            var pending = new List<T>(listDC);
            listDC.Clear();
            m_DC = default(T);
            // Inside an ambient transaction the contexts are disposed once the transaction completes.
            if(Transaction.Current==null)
            {
                CloseAndDispose(pending);
            }
            else
            {
                Transaction.Current.TransactionCompleted += delegate { CloseAndDispose(pending); };
            }
        }

        private static void CloseAndDispose(IEnumerable<T> contexts)
        {
            foreach (T dc in contexts)
            {
                if (dc != null)
                {
                    if (dc.Connection.State != ConnectionState.Closed)
                    {
                        try
                        {
                            dc.Connection.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                dc.Dispose();
                }
            }
        }
        #endregion

        #region TX() - Transaction Support
        /// <summary>
        /// Creating a transactionscope.
        /// </summary>
        /// <returns>TransactionScope</returns>
        public TransactionScope TX()
        {
            // Questionable!!! Read commited is not repeatable reads!!!
            var to = new TransactionOptions();
            // Every scope from TX joins an ambient transaction if there is one; otherwise it
            // starts a ReadCommitted one.
            to.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
            return new TransactionScope(TransactionScopeOption.Required, to);
        }
        #endregion

        protected T DC
        {
            get 
            {
                // Marks the context as used so ReloadDataContext only replaces a context that was
                // actually handed out.
                is_DC_used = true;
                return m_DC;
            }
        }

        /// <summary>
        /// Creates a new datacontext securing same transaction and connection props from older one.
        /// </summary>
        private void NewDC()
        {
            if (m_DC != null)
            {
                // Create new data context since the old one is attempted bruken once. Outside a
                // transaction it keeps its connection, so what the old context loads later inside a
                // transaction is on the connection that transaction takes.
                var cnn = Transaction.Current == null ? DataLayerBaseHelper2.KeepConnection(m_connectionString, m_DC.Connection) : DataLayerBaseHelper2.GetConnection(m_connectionString);
                var newDC = (T)Activator.CreateInstance(typeof(T), new object[] { cnn });
                newDC.Log = m_DC.Log;
                // When transaction is used and context is able to participate in transaction (same connection)
                // set the new transaction to the datacontext.
                // Each threadtype has its own transaction, so just check if any transaction and check if
                // the connection is the same.
                if (Transaction.Current == null)
                {
                    if (m_DC.Transaction != null && m_DC.Transaction.Connection != null)
                    {
                        if (m_DC.Transaction.Connection == cnn)
                        {
                            newDC.Transaction = m_DC.Transaction;
                        }
                    }
                }
                m_DC = newDC;
                listDC.Add(m_DC);
            }
            else
            {
                m_DC = (T)Activator.CreateInstance(typeof(T), new object[] { DataLayerBaseHelper2.GetConnection(m_connectionString) });
                listDC.Add(m_DC);
            }
        }

        protected string Connectionstring
        {
            get { return m_connectionString; }
        }

        public void SetConnection(string connectionString)
        {
            m_connectionString = connectionString;
            // In some of the unittested it seems that the connectionstring is null
            // If null, we got the unittest use case. We don't want an exception thrown
            // during construction. The constructor and datalayer is not expected to
            // be able to reference correctly in the first place!
            if (string.IsNullOrEmpty(connectionString)) return;

            CheckDatabaseVersion();
        }

        /// <summary>
        /// You can call checkdatabase at any time, though it should be fired by the SetConnectionString.
        /// </summary>
        /// <returns>The database version number on a success. Exception will be thrown if incompatible version</returns>
        public string CheckDatabaseVersion()
        {
            // Check database version once per connection.
            // We cant do this in constructor before connectionsetting is done.
            // the NewDC will set the new connectionstring in a new dataclass.

            NewDC();
            return CheckDatabaseVersion(m_DC, ModulePrefix, RequiredModuleVersion);
        }

        private bool is_DC_used;
        public void ReloadDataContext()
        {
            if (!is_DC_used)
                return;
            NewDC();
        }

        private static string CheckDatabaseVersion(DataContext dc, string modulePrefix, string requiredVersion)
        {
            // Check that database version is supported by this dll

            string databaseVersion = null;
            // The table name is built from ModulePrefix, for example "App_" gives App_version.
            var x = dc.ExecuteQuery<string>(string.Format("SELECT TOP 1 version FROM {0}version", modulePrefix));
            // Don't use a where from the linq since its dynamic version... Just test for equal.
            foreach (var v in x)
            {
                // Compares only the first row, as exact strings; "1.0" and "1.00" do not match.
                if (v != requiredVersion)
                {
                    throw new Exception(string.Format("Unsupported database version. Database version is: {0}, while this program needs version: {1} ({2}).", v, requiredVersion, dc.GetType().Name));
                }
                databaseVersion = v;
                break;
            }
            if (databaseVersion == null)
            {

                throw new Exception(string.Format("Unsupported database version, please make sure database is upgraded (No version found) ({0}).", dc.GetType().Name));
            }
            return databaseVersion;
        }

    }
}
