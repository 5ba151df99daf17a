/*
 * Finds LinkConfig rows by host and port.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries {
    public class LinkConfigByHostAndPortQuery : IQuery {
        public string Host { get; set; }
        public int Port { get; set; }

        public ICriteria GetQuery(ISession session) {
            // InsensitiveLike ignores case, and any % or _ in Host acts as a SQL wildcard; Port
            // must match exactly and is 0 when never set.
            return session.CreateCriteria<LinkConfig>().Add(Restrictions.InsensitiveLike("Host", Host)).Add(Restrictions.Eq("Port", Port));
        }
    }
}
