/*
 * Builds an unexecuted criteria for the Instans rows whose Sted equals the Sted property. Sted is
 * nullable and is read when GetQuery is called, so set it first.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class InstansByStedQuery : IQuery
    {
        private int? _sted;

        public Int32? Sted
        {
            set { _sted = value; }
            get { return _sted; }
        }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(Instans));
            result.Add(Restrictions.Eq("Sted", _sted));
            return result;
        }
    }
}
