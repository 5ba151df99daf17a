/*
 * Builds an unexecuted criteria for the Person rows whose Dnr equals the Dnr property exactly. The
 * property is read when GetQuery runs, so set it first.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class PersonByDnrQuery:IQuery
    {
        private string _dnr;

        public string Dnr
        {
            get { return _dnr; }
            set { _dnr = value; }
        }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(Person));
            result.Add(Restrictions.Eq("Dnr", _dnr));
            return result;
        }
    }
}
