using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.AddressRegistryDA;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// Creates the DatabaseManager of the Link database: the manager for the connection string
    /// with the Link module (DataLayerUL) and the address registry that shares its database
    /// (BusinessLayer hands AddressRegistryBL the same connection string) registered, as the
    /// server, the admin GUI and the database tool create and upgrade the database.
    /// </summary>
    public static class FactoryDatabaseManager
    {
        public static DatabaseManager CreateDatabaseManager(string connectionString, DatabaseType databaseType)
        {
            var dm = new DatabaseManager(connectionString, databaseType);
            dm.Add(typeof(DataLayerUL));
            dm.Add(typeof(AddressRegistryDataLayer));
            return dm;
        }
    }
}
