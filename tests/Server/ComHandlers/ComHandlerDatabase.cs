using System;
using Galbemex.Samhandling.Link.LinkBusiness.DataAccess;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Xunit;

namespace Tests.Server.ComHandlers
{
    /// <summary>
    /// The Link database of the com handler tests, made as ULService makes it (FactoryDatabaseManager
    /// on the SQL Server stand-in), once for the tests of the collection; named per checkout.
    /// </summary>
    [CollectionDefinition("ComHandlerDatabase")]
    public class ComHandlerDatabase : ICollectionFixture<ComHandlerDatabase>
    {
        public static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=LinkComHandlers" + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0xffff);

        public ComHandlerDatabase()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
            dm.DropDatabase();
            dm.UpdateAll(true);
        }
    }
}
