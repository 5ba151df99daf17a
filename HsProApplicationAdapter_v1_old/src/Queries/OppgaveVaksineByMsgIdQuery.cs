/*
 * Finds OppgaveVaksine rows by an integer message id.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries {
    public class OppgaveVaksineByMsgIdQuery : IQuery {
        private int _msgId;
        /// <summary>
        /// Holds the filter value passed to the criteria; it stays 0 until set.
        /// </summary>
        public int MsgId {
            get { return _msgId; }
            set { _msgId = value; }
        }
        public ICriteria GetQuery(ISession session) {
            // The integer MsgId is the value that the Like restriction is given to compare
            // against.
            return session.CreateCriteria<OppgaveVaksine>().Add(Restrictions.Like("MsgId", MsgId));
        }
    }
}
