/*
 * Writes each record passed to Log as one row in a SQL Server table, opening a fresh connection
 * for every record. The constructor builds the INSERT text once around the given table name. Each
 * Log call then binds the time, level, thread id, message and formatted exception as parameters
 * and executes the command. A failure while writing is caught and echoed to the console, so a
 * logging call does not throw back into its caller.
 */
using System.Data;
using System.Data.Common;
using System.Threading;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

namespace Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBL
{
    public class ErrorLoggerDb : LogOutput
    {
        private readonly string _connectionString;
        private readonly string _commandText;

        public ErrorLoggerDb(LogLevel logLevel, string connectionString, string logErrorServiceTableName)
            : base(logLevel)
        {
            _connectionString = connectionString;
            // The table name is spliced into the SQL text here, while the per-record values stay
            // as @-parameters that Log binds on every call.
            _commandText = string.Format("INSERT INTO {0} " +
                                         "([date_created], [logger], [level], [thread], [message], [exception], [service_id]) " +
                                         "VALUES (@Time, @Logger, @Level, @Thread, @Message, @Exception, 1)", logErrorServiceTableName);
        }

        protected override void Log(LogLevel logLevel, string message, System.Exception exception)
        {
            try
            {
                // The connection comes from the provider factory registered under the MSSQL
                // invariant name, and the using block disposes it even when Open or the insert
                // throws.
                using (var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection())
                {
                    connection.ConnectionString = _connectionString;
                    connection.Open();

                    var command = connection.CreateCommand();
                    command.CommandText = _commandText;
                    AddWithValue(command, "@Time", System.DateTime.Now);
                    AddWithValue(command, "@Logger", string.Empty);    // Not used at the moment
                    AddWithValue(command, "@Level", LogLevelString(logLevel));
                    AddWithValue(command, "@Thread", Thread.CurrentThread.ManagedThreadId);
                    AddWithValue(command, "@Message", message);
                    if (exception != null)
                    {
                        // Stored as the exception type and its message, with the stack trace on
                        // the next line; with no exception the column gets DBNull, so it holds
                        // NULL rather than empty text.
                        AddWithValue(command, "@Exception", string.Format("{0}: {1}\r\n{2}", exception.GetType(), exception.Message, exception.StackTrace));
                    }
                    else
                    {
                        AddWithValue(command, "@Exception", System.DBNull.Value);
                    }

                    command.ExecuteNonQuery();
                }
            }
            catch (System.Exception databaseException)
            {
                // Builds a console line shaped like a normal log prefix: the sortable "s"
                // timestamp with its T replaced by a space, the thread id in brackets, and the
                // level right-aligned in five characters.
                var firstMessage = string.Format("{0} [{1}] {2,5} - {3}", System.DateTime.Now.ToString("s").Replace('T', ' '), Thread.CurrentThread.ManagedThreadId, logLevel, "Error occurred while logging");
                System.Console.Write("{0}:\r\n{1}", firstMessage, databaseException);
            }
        }

        /// <summary>
        /// Uses only IDbCommand members, so the helper works with whatever command the
        /// factory-created connection returns.
        /// </summary>
        private static void AddWithValue(IDbCommand command, string name, object value)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
