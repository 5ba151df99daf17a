using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Transactions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// Hands the data layers their SQL Server connections. Inside an ambient transaction every
    /// data context gets the same connection, so the transaction never spans two connections
    /// (which would need a distributed transaction). The first context in a transaction goes on
    /// with the connection this thread was last given outside one: the context made before the
    /// transaction began has it, and opens it inside the transaction.
    /// </summary>
    public static class DataLayerBaseHelper2
    {
        private static readonly Dictionary<string, IDbConnection> TransactionConnections = new Dictionary<string, IDbConnection>();

        [ThreadStatic]
        private static Dictionary<string, IDbConnection> _lastConnections;

        private static DbProviderFactory _factory;

        public static IDbConnection GetConnection(string connectionString)
        {
            if (_lastConnections == null)
            {
                _lastConnections = new Dictionary<string, IDbConnection>();
            }
            IDbConnection connection;
            var transaction = Transaction.Current;
            if (transaction == null)
            {
                connection = CreateConnection(connectionString);
                _lastConnections[connectionString] = connection;
                return connection;
            }
            lock (TransactionConnections)
            {
                if (!TransactionConnections.TryGetValue(Key(transaction, connectionString), out connection))
                {
                    if (!_lastConnections.TryGetValue(connectionString, out connection))
                    {
                        connection = CreateConnection(connectionString);
                    }
                    Assign(transaction, connectionString, connection);
                }
                return connection;
            }
        }

        /// <summary>
        /// A connection kept for a new context outside a transaction is this thread's last one, as
        /// a new connection would be.
        /// </summary>
        public static IDbConnection KeepConnection(string connectionString, IDbConnection connection)
        {
            if (_lastConnections == null)
            {
                _lastConnections = new Dictionary<string, IDbConnection>();
            }
            _lastConnections[connectionString] = connection;
            return connection;
        }

        /// <summary>
        /// Called before a transaction of its own (RequiresNew) begins inside the ambient one: the
        /// connections this thread was last given stay with the ambient transaction, and the new
        /// transaction gets connections of its own.
        /// </summary>
        public static void AssignCurrentTransaction()
        {
            var transaction = Transaction.Current;
            if (transaction == null || _lastConnections == null)
            {
                return;
            }
            lock (TransactionConnections)
            {
                foreach (var last in _lastConnections)
                {
                    if (!TransactionConnections.ContainsKey(Key(transaction, last.Key)))
                    {
                        Assign(transaction, last.Key, last.Value);
                    }
                }
            }
            _lastConnections.Clear();
        }

        private static string Key(Transaction transaction, string connectionString)
        {
            return transaction.TransactionInformation.LocalIdentifier + "|" + connectionString;
        }

        private static void Assign(Transaction transaction, string connectionString, IDbConnection connection)
        {
            var key = Key(transaction, connectionString);
            TransactionConnections.Add(key, connection);
            transaction.TransactionCompleted += (sender, e) =>
            {
                lock (TransactionConnections)
                {
                    TransactionConnections.Remove(key);
                }
            };
        }

        private static IDbConnection CreateConnection(string connectionString)
        {
            if (_factory == null)
            {
                _factory = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL);
            }
            var connection = _factory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }
    }
}
