namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// Members take implicit values 0 to 6 in declared order, so inserting one shifts every later
    /// value.
    /// </summary>
    public enum DatabaseType {
        MSSQL,
        MSSQL2005,
        MSSQLCOMPACT,
        ORACLE,
        SQLITE,
        POSTGRESQL,
        MARIADB,
        // Names LinkBusiness's ULDBConnection uses: SQL Server, and the OLE DB kinds it cannot open.
        MicrosoftSqlServer = MSSQL,
        OleDbDsn = 7,
        OleDbFile = 8,
        OleDbGeneric = 9
    };

    /// <summary>
    /// ADO.NET provider invariant names; only two of the DatabaseType values have one here.
    /// </summary>
    public static class DbProviderInvariantNames
    {
        /// <summary>
        /// MS-SQL Server
        /// </summary>
        public const string MSSQL = "System.Data.SqlClient";

        /// <summary>
        /// MS-SQL Server with Linq2SQL support
        /// </summary>
        public const string MSSQLCOMPACT = "System.Data.SqlServerCe.4.0";
    }
}
