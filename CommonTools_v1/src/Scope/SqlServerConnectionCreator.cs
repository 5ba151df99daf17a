/*
 * Creates SQL Server connections from the stored connection string. The "System.Data.SqlClient"
 * provider factory is looked up once and cached in a static field shared by all instances.
 * Returned connections are unopened.
 */
using System.Data;
using System.Data.Common;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Scope
{
	public class SqlServerConnectionCreator : IDbConnectionCreator
	{
		private static DbProviderFactory _factory;

		public DatabaseType DatabaseType { get { return DatabaseType.MSSQL; }}

		public string ConnectionString { get; set; }

		public SqlServerConnectionCreator(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public IDbConnection CreateConnection()
		{
			if (_factory == null)
			{
				// The lookup throws if that provider name is not registered with
				// DbProviderFactories.
				_factory = DbProviderFactories.GetFactory("System.Data.SqlClient");
			}

			DbConnection connection = _factory.CreateConnection();
			connection.ConnectionString = ConnectionString;
			return connection;
		}
	}
}
