using System.Data.Common;

using NHibernate.AdoNet;
using NHibernate.Driver;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers
{
    /// <summary>
    /// NHibernate's SqlClientDriver, but its connections and commands come from the ADO.NET provider
    /// registered as System.Data.SqlClient, as every other SQL Server connection of the product does.
    /// Its commands need not be SqlCommands, so they are not batched.
    /// </summary>
    public class DbProviderFactoriesSqlClientDriver : SqlClientDriver, IEmbeddedBatcherFactoryProvider
    {
        private readonly DbProviderFactory _factory = DbProviderFactories.GetFactory("System.Data.SqlClient");

        public override DbConnection CreateConnection()
        {
            return _factory.CreateConnection();
        }

        public override DbCommand CreateCommand()
        {
            return _factory.CreateCommand();
        }

        System.Type IEmbeddedBatcherFactoryProvider.BatcherFactoryClass
        {
            get { return typeof(NonBatchingBatcherFactory); }
        }
    }
}
