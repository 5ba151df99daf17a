namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// Converts the database type of an adapter's connection settings to the ADO.NET provider
    /// invariant name the adapters open it with.
    /// </summary>
    public static class DBProviderConverter
    {
        /// <summary>
        /// Both SQL Server types give System.Data.SqlClient; a type with no invariant name here
        /// passes through DBConnectionTester.ConvertProvider by its name.
        /// </summary>
        public static string ToString(DatabaseType provider)
        {
            switch (provider)
            {
                case DatabaseType.MSSQL:
                case DatabaseType.MSSQL2005:
                    return DbProviderInvariantNames.MSSQL;
                case DatabaseType.MSSQLCOMPACT:
                    return DbProviderInvariantNames.MSSQLCOMPACT;
                default:
                    return DBConnectionTester.ConvertProvider(provider.ToString());
            }
        }
    }
}
