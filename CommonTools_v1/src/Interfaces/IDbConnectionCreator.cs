namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Interfaces
{
    using System.Data;

    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;

    /// <summary>
    /// IDbConnectionCreator describes a class that can create a temporary
    /// <see cref="IDbConnection"/>.
    /// </summary>
    public interface IDbConnectionCreator
    {
        /// <summary>
        /// Gets the database type of connections to be created.
        /// </summary>
        DatabaseType DatabaseType { get; }

        /// <summary>
        /// Gets or sets the connection string to be used.
        /// </summary>
        string ConnectionString { get; set; }

        /// <summary>
        /// Creates an IDbConnection to be used temporarily.
        /// Upon disposal, the connection will be closed.
        /// </summary>
        /// <returns>An IDbConnection object.</returns>
        IDbConnection CreateConnection();
    }
}
