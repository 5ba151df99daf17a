/*
 * Maps a provider or DatabaseType name to an ADO.NET invariant name and checks that a connection
 * string opens with it.
 */
using System;
using System.Data.Common;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class DBConnectionTester
    {
        public static string ConvertProvider(string p)
        {
            if (string.IsNullOrEmpty(p))
                return p;
            // A DatabaseType name, as Provider.ToString() gives it, is read as its short name.
            DatabaseType type;
            // IsDefined rejects numeric text that TryParse accepts but no member has. For example,
            // "Mssql2005" becomes "mssql" and then System.Data.SqlClient, while unknown names pass
            // through unchanged.
            if (Enum.TryParse(p, true, out type) && Enum.IsDefined(typeof(DatabaseType), type))
            {
                if (type == DatabaseType.MSSQL || type == DatabaseType.MSSQL2005)
                    p = "mssql";
                else if (type == DatabaseType.ORACLE)
                    p = "oracle";
            }
            switch(p.ToLower())
            {
                case "mssql":
                    return "System.Data.SqlClient";
                case "oracle":
                    return "System.Data.OracleClient";
            }
            return p;
        }

        public static void TestConnection(string connectionString, string providerName )
        {
            DbProviderFactory dpf = DbProviderFactories.GetFactory(ConvertProvider(providerName));
            using (var cnn = dpf.CreateConnection())
            {
                cnn.ConnectionString = connectionString;
                // Open throws on failure; success is shown only by the method returning normally.
                cnn.Open();
                cnn.Close();
            }
        }
    }
}
