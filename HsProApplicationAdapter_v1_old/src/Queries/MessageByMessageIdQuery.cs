/*
 * Finds Message rows by their MessageId string.
 */
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries {
    public class MessageByMessageIdQuery : IQuery {
        private string _messageId;
        public string MessageId {
            get { return _messageId; }
            set { _messageId = value; }
        }

        public ICriteria GetQuery(ISession session) {
            // Like adds no wildcards, so only values equal to MessageId match unless it contains %
            // or _.
            return session.CreateCriteria<Message>().Add(Restrictions.Like("MessageId", MessageId));
        }
    }
}
