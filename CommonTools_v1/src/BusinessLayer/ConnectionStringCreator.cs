/*
 * Both public methods share Create, which differs only in masking the password. With
 * UseConnectionString the given string passes through, parsed again only to mask it; otherwise
 * SqlConnectionStringBuilder assembles server, database, login and failover partner.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer
{
    using System.Data.SqlClient;

    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    /// <summary>
    /// Builds the connection string an IDBConnection describes: its ConnectionString as given, or
    /// one made from server, database and credentials.
    /// </summary>
    public static class ConnectionStringCreator
    {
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
                // An unmasked request, or an empty or null string, is returned without parsing; a
                // preview of a null ConnectionString is null.
                if (!hidePassword || string.IsNullOrEmpty(connection.ConnectionString))
                    return connection.ConnectionString;
                // Parsing can change key spelling and order from the given text, and a malformed
                // string throws ArgumentException.
                var given = new SqlConnectionStringBuilder(connection.ConnectionString);
                if (!string.IsNullOrEmpty(given.Password))
                    given.Password = "*****";
                return given.ConnectionString;
            }
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = connection.Server ?? "";
            if (!string.IsNullOrEmpty(connection.Database))
                builder.InitialCatalog = connection.Database;
            // Windows authentication leaves out UserID and Password: Server "db1" with Database
            // "app" gives "Data Source=db1;Initial Catalog=app;Integrated Security=True".
            if (connection.UseWindowsAuthentication)
                builder.IntegratedSecurity = true;
            else
            {
                builder.UserID = connection.Username ?? "";
                builder.Password = hidePassword ? "*****" : connection.Password ?? "";
            }
            if (!string.IsNullOrEmpty(connection.FailoverPartner))
                builder.FailoverPartner = connection.FailoverPartner;
            return builder.ConnectionString;
        }
    }
}
