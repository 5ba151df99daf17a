/*
 * Central message entity that keeps the XML and HTML bodies of a message and of its AppRec as byte
 * arrays, along with an int AppRec status, routing strings, a folder and dates. It can also point
 * to a Person, an Instans, a JournaltypeInstans and a Barn, and it owns a list of MessageLog
 * entries.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Message
    {
        private int _id;
        private IList<MessageLog> _messageLogList = new List<MessageLog>();

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        /// <summary>
        /// MessageLog.RelatedMessage points back here; adding to this list does not set it, so
        /// callers set both sides.
        /// </summary>
        public virtual IList<MessageLog> MessageLogList
        {
            get { return _messageLogList; }
            set { _messageLogList = value; }
        }

        /// <summary>
        /// Creating the list here as well keeps MessageLogList non-null on every new Message.
        /// </summary>
        public Message()
        {
            _messageLogList = new List<MessageLog>();
        }

        public virtual string MessageId { get; set; }
        /// <summary>
        /// The bodies are raw bytes, so choosing an encoding is left to whoever fills and reads
        /// them; AppRecUtils parses from a Stream, not from a byte array.
        /// </summary>
        public virtual byte[] MessageXml { get; set; }
        public virtual byte[] MessageHtml { get; set; }
        public virtual byte[] AppRecXml { get; set; }
        public virtual byte[] AppRecHtml { get; set; }
        /// <summary>
        /// AppRecUtils.ApprecStatus produces an int of this kind from AppRec XML and gives 0 when
        /// no Status element is present.
        /// </summary>
        public virtual int AppRecStatus { get; set; }
        public virtual string MessageType { get; set; }
        public virtual string Subject { get; set; }
        public virtual string Recipient { get; set; }
        public virtual string Sender { get; set; }
        public virtual MessageFolder Folder { get; set; }
        public virtual DateTime? ReceivedDate { get; set; }
        public virtual DateTime? SentDate { get; set; }
        public virtual string Avvik { get; set; }
        public virtual Person RelatedPerson { get; set; }
        public virtual Instans RelatedInstans { get; set; }
        /// <summary>
        /// AnsattId is a plain string, not a reference to Ansatt, whose Id is also a string.
        /// </summary>
        public virtual string AnsattId { get; set; }
        
        public virtual JournaltypeInstans RelatedJournaltypeInstans { get; set; }
      
        public virtual Barn RelatedBarn { get; set; }
    }
}
