/*
 * Builds an NHibernate criteria that selects the JournaltypeInstans rows linked to both a given
 * Instans and a given Journaltype.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries
{
    public class JournaltypeInstansByInstansAndJournaltypeQuery : IQuery
    {

        private Instans _instans;
        private Journaltype _journaltype;

        public Instans Instans
        {
            get { return _instans; }
            set { _instans = value; }
        }

        public Journaltype Journaltype
        {
            get { return _journaltype; }
            set { _journaltype = value; }
        }

        /// <summary>
        /// Both associations must match. Set Instans and Journaltype before calling this, because
        /// the fields are read when the criteria is built.
        /// </summary>
        public ICriteria GetQuery(ISession session)
        {
            return session.CreateCriteria<JournaltypeInstans>()
                .Add(Restrictions.Eq("RelatedInstans", _instans))
                .Add(Restrictions.Eq("RelatedJournaltype", _journaltype));
        }
    }
}
