using System;
using System.Data.Common;
using System.Data.SqlClient;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Builds the connection string of connection settings: the given string when UseConnectionString
    /// is set, else one made from provider, server, database and credentials.
    /// </summary>
    public static class ConnectionStringCreator
    {
        private const string HiddenPassword = "*****";

        public static string CreateConnectionString(IDBConnection connection)
        {
            return Create(connection, false);
        }

        /// <summary>
        /// The same string with the password hidden, for showing to the user.
        /// </summary>
        public static string PreviewConnectionString(IDBConnection connection)
        {
            return Create(connection, true);
        }

        private static string Create(IDBConnection connection, bool hidePassword)
        {
            if (connection.UseConnectionString)
            {
                if (!hidePassword || string.IsNullOrEmpty(connection.ConnectionString))
                {
                    return connection.ConnectionString;
                }
                var given = new DbConnectionStringBuilder { ConnectionString = connection.ConnectionString };
                foreach (var key in new[] { "Password", "Pwd" })
                {
                    if (given.ContainsKey(key)) given[key] = HiddenPassword;
                }
                return given.ConnectionString;
            }

            string password = hidePassword ? HiddenPassword : connection.Password ?? "";
            var b = new DbConnectionStringBuilder();
            switch (connection.Provider)
            {
                case DatabaseType.MSSQL:
                case DatabaseType.MSSQL2005:
                    var sql = new SqlConnectionStringBuilder { DataSource = connection.Server ?? "", InitialCatalog = connection.Database ?? "" };
                    if (connection.UseWindowsAuthentication)
                    {
                        sql.IntegratedSecurity = true;
                    }
                    else
                    {
                        sql.UserID = connection.Username ?? "";
                        sql.Password = password;
                    }
                    if (!string.IsNullOrEmpty(connection.FailoverPartner))
                    {
                        sql.FailoverPartner = connection.FailoverPartner;
                    }
                    return sql.ConnectionString;
                case DatabaseType.ORACLE:
                    b["Data Source"] = connection.Server;
                    break;
                case DatabaseType.POSTGRESQL:
                    b["Host"] = connection.Server;
                    b["Database"] = connection.Database;
                    break;
                case DatabaseType.MARIADB:
                    b["Server"] = connection.Server;
                    b["Database"] = connection.Database;
                    break;
                case DatabaseType.MSSQLCOMPACT:
                case DatabaseType.SQLITE:
                    // A file database: the database is the file's path.
                    b["Data Source"] = connection.Database;
                    return b.ConnectionString;
                default:
                    throw new ArgumentOutOfRangeException(string.Format("No connection string can be made for database type ({0}); give the whole connection string.", connection.Provider));
            }
            if (connection.UseWindowsAuthentication)
            {
                b["Integrated Security"] = "true";
            }
            else
            {
                b["User ID"] = connection.Username;
                b["Password"] = password;
            }
            return b.ConnectionString;
        }
    }
}
