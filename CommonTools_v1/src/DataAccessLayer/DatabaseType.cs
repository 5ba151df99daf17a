using System.Xml.Serialization;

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
        // Names the other parts use: each has the number of the member with the same meaning, and
        // is left out of XML so a stored value keeps its first name. The OLE DB kinds had no member.
        OleDbDsn = 7,
        OleDbFile = 8,
        OleDbGeneric = 9,
        [XmlIgnore] MicrosoftSqlServer = MSSQL,
        [XmlIgnore] SqlServer = MSSQL,
        [XmlIgnore] SQLServer = MSSQL,
        [XmlIgnore] SqlServerDB = MSSQL,
        [XmlIgnore] SQLClient = MSSQL,
        [XmlIgnore] SqlServerNotMars = MSSQL,
        [XmlIgnore] OracleDB = ORACLE,
        [XmlIgnore] SQLite = SQLITE,
        [XmlIgnore] OleDB = OleDbGeneric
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
