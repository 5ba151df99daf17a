/*
 * Builds an unexecuted criteria for LinkConfig rows by host and port. The host is compared with a
 * case-insensitive LIKE, so "HOST1" matches "host1", while the port must be equal.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class LinkConfigByHostAndPortQuery : IQuery
    {
        public String Host { get; set; }
        public int Port { get; set; }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(LinkConfig));
            result.Add(Restrictions.InsensitiveLike("Host", Host));
            result.Add(Restrictions.Eq("Port", Port));
            return result;
        }
    }
}
