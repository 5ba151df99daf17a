/*
 * Holds one log entry with its date, event text and user, and optionally points to an activity and
 * a message through plain int ids rather than object references.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class ActivityLog
    {
        private int _id;
        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual DateTime LogDate { get; set; }
        public virtual string LogEvent { get; set; }
        public virtual string LogUser { get; set; }

        public virtual int? ActivityId { get; set; }
        public virtual int? MsgId { get; set; }

    }
}
