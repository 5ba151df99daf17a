/*
 * Builds an NHibernate session factory from a connection string, a provider name and a collection
 * of assemblies. The provider name picks the SQL dialect and driver, then each assembly is added
 * to the configuration before the factory is built. An unknown provider throws before any assembly
 * is read.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Reflection;

using NHibernate;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers
{
    public static class NHibernateHelper
    {
        public static ISessionFactory CreateSessionFactory(string connectionstring, string provider, ICollection<Assembly> assemblies)
        {
            NHibernate.Cfg.Configuration cfg = new NHibernate.Cfg.Configuration();

            cfg.SetProperty("connection.connection_string", connectionstring);
            cfg.SetProperty("connection.provider", "NHibernate.Connection.DriverConnectionProvider");
            // Turns off NHibernate's automatic handling of SQL keywords.
            cfg.SetProperty("hbm2ddl.keywords", "none");

            // Matching is exact and case-sensitive; a null or unlisted name falls to default and
            // throws.
            switch (provider)
            {
                case "System.Data.SqlClient":

                    cfg.SetProperty("dialect", "NHibernate.Dialect.MsSql2005Dialect");
                    cfg.SetProperty("connection.driver_class", typeof(DbProviderFactoriesSqlClientDriver).AssemblyQualifiedName);
                    break;

                case "System.Data.OracleClient":

                    cfg.SetProperty("dialect", "NHibernate.Dialect.Oracle9iDialect");
                    cfg.SetProperty("connection.driver_class", "NHibernate.Driver.OracleClientDriver");
                    break;

                default:

                    throw new Exception(string.Format("Provider [{0}] is not supported", new object[] { provider }));
            }

            foreach (Assembly assembly in assemblies)
            {
                // AddAssembly loads the mapping resources embedded in that assembly; a null
                // collection throws here, and an empty one yields a factory with no mappings.
                cfg.AddAssembly(assembly);
            }

            return cfg.BuildSessionFactory();
        }
    }
}
