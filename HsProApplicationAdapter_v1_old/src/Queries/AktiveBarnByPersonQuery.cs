/*
 * Builds an NHibernate criteria for the Barn rows linked to Person through RelatedPerson that are
 * not closed, treating a null Avsluttet the same as false.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries
{
    public class AktiveBarnByPersonQuery : IQuery
    {
        public Person Person { get; set; }

        public ICriteria GetQuery(ISession session)
        {
            return session.CreateCriteria<Barn>()
                .Add(Restrictions.Eq("RelatedPerson", Person))
                .Add(Restrictions.Or(Restrictions.IsNull("Avsluttet"), Restrictions.Eq("Avsluttet", false)));
        }
    }

}
