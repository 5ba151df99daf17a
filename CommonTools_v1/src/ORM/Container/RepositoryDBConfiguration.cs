/*
 * Holds one database's connection string, its database type, the repository types it serves and
 * the customer key the configuration is kept under, all fixed at construction.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.Container
{
    using System;
    using System.Collections.Generic;

    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    /// <summary>
    /// One configuration that ISessionHandler.AddConfig keeps per customer key: the database and the
    /// repositories it serves.
    /// </summary>
    public class RepositoryDBConfiguration
    {
        public RepositoryDBConfiguration(string connectionString, DatabaseType databaseType, ICollection<Type> repositoryTypes, string customerKey)
        {
            ConnectionString = connectionString;
            DatabaseType = databaseType;
            // The collection reference is stored as given, so later changes the caller makes to it
            // show through here.
            RepositoryTypes = repositoryTypes;
            CustomerKey = customerKey;
        }

        public string ConnectionString { get; private set; }
        public DatabaseType DatabaseType { get; private set; }
        public ICollection<Type> RepositoryTypes { get; private set; }
        public string CustomerKey { get; private set; }
    }
}
