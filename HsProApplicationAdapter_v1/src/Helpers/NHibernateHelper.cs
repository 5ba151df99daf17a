/*
 * Builds an NHibernate session factory from a connection string, an ADO.NET provider name and the
 * assemblies holding the mappings. Shared connection settings come first. The provider name then
 * picks the dialect and driver, and each assembly's embedded mappings are added. The factory is
 * built only after every setting is in place.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NHibernate;
using NHibernate.Cfg;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers
{
    public static class NHibernateHelper
    {
        public static ISessionFactory CreateSessionFactory(string connectionstring, string provider, ICollection<Assembly> assemblies)
        {
            var configuration = new Configuration();
            configuration.SetProperty("connection.connection_string", connectionstring);
            configuration.SetProperty("connection.provider", "NHibernate.Connection.DriverConnectionProvider");
            // With keywords set to none, NHibernate neither reads reserved words from the database
            // nor auto-quotes them while building the factory.
            configuration.SetProperty("hbm2ddl.keywords", "none");

            switch (provider)
            {
                case "System.Data.SqlClient":
                    configuration.SetProperty("dialect", "NHibernate.Dialect.MsSql2005Dialect");
                    configuration.SetProperty("connection.driver_class", typeof(HsProApplicationAdapter_v1_old.Helpers.DbProviderFactoriesSqlClientDriver).AssemblyQualifiedName);
                    break;
                case "System.Data.OracleClient":
                    configuration.SetProperty("dialect", "NHibernate.Dialect.Oracle9iDialect");
                    configuration.SetProperty("connection.driver_class", "NHibernate.Driver.OracleClientDriver");
                    break;
                default:
                    // Matching is exact and case-sensitive, so any other name, null included,
                    // throws before any mappings are loaded.
                    throw new Exception(string.Format("Provider [{0}] is not supported", provider));
            }

            foreach (var asm in assemblies)
            {
                configuration.AddAssembly(asm);
            }
                
            return configuration.BuildSessionFactory();
        }
    }
}
