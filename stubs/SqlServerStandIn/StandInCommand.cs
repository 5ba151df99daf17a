// Stands in for SQL Server: a command that rewrites the T-SQL it is given (TSqlRewriter) and
// runs it on PostgreSQL through an NpgsqlCommand.
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        private readonly NpgsqlCommand _inner;
        private StandInConnection _connection;
        private StandInTransaction _transaction;
        private string _commandText = "";

        public StandInCommand(StandInConnection connection, NpgsqlCommand inner)
        {
            _connection = connection;
            _inner = inner;
        }

        public override string CommandText { get { return _commandText; } set { _commandText = value ?? ""; } }

        public override int CommandTimeout { get { return _inner.CommandTimeout; } set { _inner.CommandTimeout = value; } }

        public override CommandType CommandType { get { return _inner.CommandType; } set { _inner.CommandType = value; } }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get { return _inner.UpdatedRowSource; } set { _inner.UpdatedRowSource = value; } }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set
            {
                _connection = (StandInConnection)value;
                _inner.Connection = _connection == null ? null : _connection.Inner;
            }
        }

        protected override DbParameterCollection DbParameterCollection { get { return _inner.Parameters; } }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set
            {
                _transaction = (StandInTransaction)value;
                _inner.Transaction = _transaction == null ? null : _transaction.Inner;
            }
        }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        /// <summary>
        /// Does nothing here, while SqlCommand's Prepare makes a prepared version of the command on
        /// the server.
        /// </summary>
        public override void Prepare()
        {
        }

        private void Rewrite()
        {
            if (CommandType == CommandType.StoredProcedure)
            {
                _inner.CommandText = _commandText.ToLowerInvariant();
                // Npgsql names each argument in quotes; names are folded to lower case, as SQL Server
                // matches them without regard to case.
                foreach (NpgsqlParameter parameter in _inner.Parameters) parameter.ParameterName = parameter.ParameterName.ToLowerInvariant();
                return;
            }
            var rewritten = TSqlRewriter.Rewrite(_commandText);
            // Unlike SqlCommand, SQL that the rewriter flags with DropsDatabase also clears every
            // Npgsql connection pool of the process before it runs.
            if (rewritten.DropsDatabase)
            {
                NpgsqlConnection.ClearAllPools();
            }
            _inner.CommandText = rewritten.Sql;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Rewrite();
            return new StandInDataReader(_inner.ExecuteReader(behavior));
        }

        public override int ExecuteNonQuery()
        {
            Rewrite();
            if (CommandType != CommandType.StoredProcedure) return _inner.ExecuteNonQuery();
            // A procedure's rows affected: the function standing in for it returns a row for each
            // row it changes.
            int rows = 0;
            using (var reader = _inner.ExecuteReader())
            {
                while (reader.Read()) rows++;
            }
            return rows;
        }

        public override object ExecuteScalar()
        {
            Rewrite();
            return _inner.ExecuteScalar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
