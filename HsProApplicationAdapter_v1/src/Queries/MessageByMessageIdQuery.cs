/*
 * Looks up stored messages by id, either through the instance's MessageId property or through the
 * static GetMsgQuery. GetMsgQuery picks the table from the id's form: text that parses as an int
 * is searched in HsKomSmsView by HostSmsId, and anything else is matched exactly against
 * Message.MessageId. CheckMessageType makes that choice and returns an empty instance whose type
 * alone is inspected.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    public class MessageByMessageIdQuery : IQuery
    {
        string _messageId;

        public string MessageId
        {
            set { _messageId = value; }
            get { return _messageId; }
        }

        /// <summary>
        /// Uses LIKE, unlike the equality in GetMsgQuery, so % or _ in MessageId act as wildcards.
        /// </summary>
        public ICriteria GetQuery(ISession session)
        {
            var result = session.CreateCriteria(typeof(Message));
            result.Add(Restrictions.Like("MessageId", MessageId));
            return result;
        }

        public static ICriteria GetMsgQuery(ISession session, string msgId)
        {
            var msg = CheckMessageType(msgId);

            if (msg.GetType() == typeof(HsKomSmsView))
            {
                var result = session.CreateCriteria(typeof(HsKomSmsView));
                result.Add(Restrictions.Eq("HostSmsId", Convert.ToInt32(msgId)));
               return result;
            }
            else
            {
                var result = session.CreateCriteria(typeof(Message));
                result.Add(Restrictions.Eq("MessageId", msgId));
                return result;
            }
            
        }

        /// <summary>
        /// For example, "12345" selects HsKomSmsView, while text outside the int range, such as
        /// "99999999999", falls through to Message.
        /// </summary>
        internal static object CheckMessageType(string msgId)
        {
            int msgIdNum;
            if (int.TryParse(msgId, out msgIdNum))
            {
                return new HsKomSmsView();
            }
            return new Message();

        }
    }
}
