/*
 * Declares the settings contract for a database connection. The connection is given either as a
 * full connection string or as its parts: provider, server, database, credentials and failover
 * partner. Methods build and preview the string and create a DbConnection. A derived interface
 * adds switching validation on and off.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer
{
    using System.Data.Common;

    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    public interface IDBConnection
    {
        bool UseConnectionString { get; set; }
        string ConnectionString { get; set; }
        DatabaseType Provider { get; set; }
        string Server { get; set; }
        string Database { get; set; }
        bool UseWindowsAuthentication { get; set; }
        string Username { get; set; }
        string Password { get; set; }
        string FailoverPartner { get; set; }
        string CreateConnectionString();
        string PreviewConnectionString();
        /// <summary>
        /// Returns System.Data.Common's provider-neutral DbConnection, so callers need not know
        /// which Provider value produced it.
        /// </summary>
        DbConnection CreateConnection();
    }

    public interface IDBConnectionWithValidition : IDBConnection
    {
        void ActivateValidation();
        void DeactivateValidation();
        string GetPreviewConnectionString { get; }
    }
}
