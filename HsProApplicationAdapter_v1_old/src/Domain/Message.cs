/*
 * Message stores a MessageId, MessageType, Subject, Recipient and Sender, with MessageXml,
 * MessageHtml, AppRecXml and AppRecHtml as raw byte arrays, plus a Folder, an optional
 * ReceivedDate and Avvik text. It can point to a Person, Instans, JournaltypeInstans and Barn, and
 * keeps AnsattId as a plain string rather than an Ansatt object. Its MessageLog entries gather in
 * MessageLogList.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class Message
    {
        private int _id;
        /// <summary>
        /// The list starts empty; each MessageLog points back through RelatedMessage, but adding to
        /// this list does not set that link.
        /// </summary>
        IList<MessageLog> _messageLogList = new List<MessageLog>();

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        public virtual IList<MessageLog> MessageLogList
        {
            get { return _messageLogList; }
            set { _messageLogList = value; }
        }

        public virtual string MessageId { get; set; }
        public virtual byte[] MessageXml { get; set; }
        public virtual byte[] MessageHtml { get; set; }
        public virtual byte[] AppRecXml { get; set; }
        public virtual byte[] AppRecHtml { get; set; }
        public virtual string MessageType { get; set; }
        public virtual string Subject { get; set; }
        public virtual string Recipient { get; set; }
        public virtual string Sender { get; set; }
        public virtual MessageFolder Folder { get; set; }
        public virtual DateTime? ReceivedDate { get; set; }
        public virtual string Avvik { get; set; }
        public virtual Person RelatedPerson { get; set; }
        public virtual Instans RelatedInstans { get; set; }
        public virtual string AnsattId { get; set; }
        public virtual JournaltypeInstans RelatedJournaltypeInstans { get; set; }
        public virtual Barn RelatedBarn { get; set; }

        public Message()
        {
            _messageLogList = new List<MessageLog>();
        }
    }
}
