/*
 * Declares a database upgrade step between two NumberVersion values, given a connection and
 * transaction through Init.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    using System.Data;

    public interface IDbUpgradeModule
    {
        NumberVersion FromVersion { get; }

        NumberVersion ToVersion { get; }

        void Init(IDbConnection dbConnection, IDbTransaction dbTransaction);
        
        void RunBefore();

        void RunAfter();
    }
}
