/*
 * Declares registering a database configuration for a customer key, built from a connection
 * string, database type and repository types. It also checks whether a key is already configured.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ORM.Container
{
    using System;
    using System.Collections.Generic;

    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    public interface ISessionHandler
    {
        bool IsConfigured(string customerKey);
        /// <summary>
        /// Leaving out customerKey passes an empty string.
        /// </summary>
        RepositoryDBConfiguration AddConfig(
            string connectionString, 
            DatabaseType databaseType, 
            ICollection<Type> repositoryTypes, 
            string customerKey = "");
    }
}
