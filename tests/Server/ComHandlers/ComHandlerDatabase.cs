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
        // Mono's string hashes of two checkouts' paths can share their low bits: a prime modulus mixes them in.
        private static readonly int CheckoutHash = (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0x7fffffff) % 2039;
        public static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=LinkComHandlers" + CheckoutHash;

        /// <summary>A port of this checkout's own, one for each offset below 8.</summary>
        public static int Port(int offset)
        {
            return 13000 + CheckoutHash * 8 + offset;
        }

        public ComHandlerDatabase()
        {
            var dm = FactoryDatabaseManager.CreateDatabaseManager(ConnectionString, DatabaseType.MSSQL);
            dm.DropDatabase();
            dm.UpdateAll(true);
        }
    }
}
