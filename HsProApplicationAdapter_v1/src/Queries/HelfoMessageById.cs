/*
 * Builds an unexecuted criteria selecting HELFOMESSAGE rows whose ID equals the Id property. Set
 * Id before calling GetQuery, since the value is read at that moment.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class HelfoMessageById : IQuery
    {
        private int? _id;

        public int? Id 
        {
            set { _id = value; }
            get { return _id; }
        }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(HELFOMESSAGE));
            result.Add(Restrictions.Eq("ID", Id));
            return result;
        }

    }
}
