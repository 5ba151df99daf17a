/*
 * Error row with an ID, ACTIVITYNR, ERRORMESSAGE and a non-nullable REJECTEDDATE, which reads
 * DateTime.MinValue when unset.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class SYSVAKERRORLOG
    {
        public SYSVAKERRORLOG() { }
        public virtual int ID { get; set; }
        public virtual int ACTIVITYNR { get; set; }
        public virtual string ERRORMESSAGE { get; set; }
        public virtual DateTime REJECTEDDATE { get; set; }
    }
}
