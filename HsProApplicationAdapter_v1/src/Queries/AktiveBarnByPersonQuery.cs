/*
 * Builds an unexecuted NHibernate criteria for the Barn rows of one Person that are still active.
 * A row counts as active when Avsluttet is null or false, so rows never given a value are
 * included.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class AktiveBarnByPersonQuery : IQuery
    {
        public Person Person { get; set; }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(Barn));

            result.Add(Restrictions.Eq("RelatedPerson", Person));
            result.Add(Restrictions.Or(Restrictions.IsNull("Avsluttet"), Restrictions.Eq("Avsluttet", false)));
            return result;
        }

    }

}
