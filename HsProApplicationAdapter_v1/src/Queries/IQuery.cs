/*
 * Builds an NHibernate criteria query against a session that the caller supplies.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    using NHibernate;

    public interface IQuery
    {
        ICriteria GetQuery(ISession session);
    }
}
