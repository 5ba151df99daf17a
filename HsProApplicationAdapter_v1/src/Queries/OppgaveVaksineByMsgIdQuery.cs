/*
 * Builds an unexecuted criteria for OppgaveVaksine rows by message id. MsgId is an int that
 * defaults to 0 and is passed to a LIKE comparison, so set it before calling GetQuery.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class OppgaveVaksineByMsgIdQuery : IQuery
    {
        private int _msgId;

        public int MsgId
        {
            set { _msgId = value; }
            get { return _msgId; }
        }

        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(OppgaveVaksine));
            result.Add(Restrictions.Like("MsgId", MsgId));
            return result;
        }
    }
}
