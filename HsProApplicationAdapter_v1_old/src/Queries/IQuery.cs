/*
 * Builds an NHibernate criteria against a session the caller supplies; the caller executes it.
 */
using NHibernate;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries {
    public interface IQuery {
        ICriteria GetQuery(ISession session);
    }
}
