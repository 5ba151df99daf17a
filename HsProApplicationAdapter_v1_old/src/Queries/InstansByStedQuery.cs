/*
 * Builds an NHibernate criteria that selects the Instans rows whose Sted equals the nullable Sted
 * property, read at the moment GetQuery is called.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries
{
    public class InstansByStedQuery : IQuery
    {
        private Int32? _sted;

        public Int32? Sted
        {
            get { return _sted; }
            set { _sted = value; }
        }

        public ICriteria GetQuery(ISession session)
        {
            return session.CreateCriteria<Instans>()
                .Add(Restrictions.Eq("Sted", _sted));

        }
    }
}
