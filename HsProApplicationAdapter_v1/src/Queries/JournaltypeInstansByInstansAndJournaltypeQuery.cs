/*
 * Builds an unexecuted criteria for the JournaltypeInstans rows that link a given Instans to a
 * given Journaltype. Both entities are compared through the RelatedInstans and RelatedJournaltype
 * associations, and both conditions must hold, so it finds the link rows for that pair.
 */
using NHibernate;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
using NHibernate.Criterion;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class JournaltypeInstansByInstansAndJournaltypeQuery : IQuery
    {
        private Instans _instans;
        private Journaltype _journaltype;

        public Instans Instans
        {
            set { _instans = value; }
            get { return _instans; }
        }


        public Journaltype Journaltype
        {
            set { _journaltype = value; }
            get { return _journaltype; }        
        }

        public ICriteria GetQuery(ISession session)
        {
            ICriteria result = session.CreateCriteria(typeof(JournaltypeInstans));
            result.Add(NHibernate.Criterion.Restrictions.Eq("RelatedInstans", _instans));
            result.Add(NHibernate.Criterion.Restrictions.Eq("RelatedJournaltype", _journaltype));
            return result;
        }
    }
}
