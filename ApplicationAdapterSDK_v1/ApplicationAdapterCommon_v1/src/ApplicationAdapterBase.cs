namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1
{
    /// <summary>
    /// Base of the application adapters that reach the application's database: it holds the
    /// connection string and the ADO.NET provider invariant name the adapter opens it with.
    /// </summary>
    public abstract class ApplicationAdapterBase
    {
        protected ApplicationAdapterBase(string connectionString, string providerName)
        {
            ConnectionString = connectionString;
            ProviderName = providerName;
        }

        /// <summary>
        /// The connection string of the application's database.
        /// </summary>
        public string ConnectionString { get; private set; }

        /// <summary>
        /// The ADO.NET provider invariant name, e.g. "System.Data.SqlClient".
        /// </summary>
        public string ProviderName { get; private set; }
    }
}
