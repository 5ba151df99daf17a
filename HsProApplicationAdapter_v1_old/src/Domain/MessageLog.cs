/*
 * One MessageLog line with Tekst, an AnsattId string, an optional Dato and RelatedMessage pointing
 * back to its Message.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class MessageLog
    {
        private int _id;

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        public virtual string Tekst { get; set; }
        public virtual string AnsattId { get; set; }
        public virtual DateTime? Dato { get; set; }
        public virtual Message RelatedMessage { get; set; }
    }
}
