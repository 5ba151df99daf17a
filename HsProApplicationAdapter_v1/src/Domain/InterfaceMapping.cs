/*
 * Upper-case record tying a string MSGID and REQUESTTYPE to an int REQUESTSLNO and STATUS, with
 * nullable request and response dates.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class INTERFACEMAPPING
    {
        public INTERFACEMAPPING()
        {

        }
        public virtual int ID { get; set; }
        public virtual string MSGID { get; set; }
        public virtual string REQUESTTYPE { get; set; }
        public virtual int REQUESTSLNO { get; set; }
        public virtual int STATUS { get; set; }
        public virtual DateTime? REQUESTDATE { get; set; }
        public virtual DateTime? RESPONSEDATE { get; set; }
    }
}
