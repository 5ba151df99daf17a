/*
 * Builds an unexecuted criteria for the HELFOMESSAGE rows linked to a given Message entity,
 * matched through the Message association rather than by a message id.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class HelfoMessageByMessage : IQuery
    {
        public Message Message { get; set; }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(HELFOMESSAGE));
            result.Add(Restrictions.Eq("Message", Message));
            return result;
        }
    }
}
