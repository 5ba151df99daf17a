using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Tests.Adapters
{
    /// <summary>
    /// Test data of the adapter tests: a database of their own on the SQL Server stand-in, made from
    /// a script in Adapters/Data, and the incoming messages, parsed as the server parses them.
    /// </summary>
    internal static class AdapterData
    {
        /// <summary>The provider name the server hands the adapters for a SQL Server database.</summary>
        internal static readonly string Provider = DBProviderConverter.ToString(DatabaseType.MSSQL);
        private const string Server = "Data Source=.;Integrated Security=True;";

        /// <summary>
        /// The database is named after this process too, as other runs of the tests may share the
        /// server; DropDatabase drops it.
        /// </summary>
        internal static string CreateDatabase(string name, string script)
        {
            name += "_" + System.Diagnostics.Process.GetCurrentProcess().Id;
            Execute(Server, "DROP DATABASE IF EXISTS " + name);
            Execute(Server, "CREATE DATABASE " + name);
            string connectionString = Server + "Initial Catalog=" + name;
            Execute(connectionString, Text(script));
            return connectionString;
        }

        internal static void DropDatabase(string connectionString)
        {
            Execute(Server, "DROP DATABASE " + new DbConnectionStringBuilder { ConnectionString = connectionString }["Initial Catalog"]);
        }

        internal static string Text(string name)
        {
            using (var reader = new StreamReader(typeof(AdapterData).Assembly.GetManifestResourceStream("Tests.Adapters.Data." + name)))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>The message as it came in, and its stream rewound.</summary>
        internal static IMessage Parse(string xml, out MemoryStream stream)
        {
            stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
            IMessage message = MessageSerializer.DeserializeMessageAutoDetect(stream, false);
            stream.Position = 0;
            return message;
        }

        internal static void Execute(string connectionString, string sql, params object[] values)
        {
            using (var connection = Open(connectionString))
            {
                Command(connection, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>The rows of a query, each as its values in column order.</summary>
        internal static List<object[]> Rows(string connectionString, string sql)
        {
            var rows = new List<object[]>();
            using (var connection = Open(connectionString))
            using (var reader = Command(connection, sql).ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static DbConnection Open(string connectionString)
        {
            DbConnection connection = DbProviderFactories.GetFactory(Provider).CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand Command(DbConnection connection, string sql, params object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i];
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
