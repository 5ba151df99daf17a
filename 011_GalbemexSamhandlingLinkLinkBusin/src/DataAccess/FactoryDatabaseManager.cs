using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Samhandling.Link.LinkBusiness.DataAccess
{
    /// <summary>
    /// Creates the DatabaseManager of the Link database: the manager for the connection string
    /// with the Link module (DataLayerUL) registered, as the server, the admin GUI and the
    /// database tool create and upgrade the database.
    /// </summary>
    public static class FactoryDatabaseManager
    {
        public static DatabaseManager CreateDatabaseManager(string connectionString, DatabaseType databaseType)
        {
            var dm = new DatabaseManager(connectionString, databaseType);
            dm.Add(typeof(DataLayerUL));
            return dm;
        }
    }
}
