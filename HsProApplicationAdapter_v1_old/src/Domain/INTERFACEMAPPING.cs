/*
 * Pairs a MSGID and REQUESTTYPE with a REQUESTSLNO and STATUS; only the two dates are nullable, so
 * an unset date stays null while an unset number reads 0.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class INTERFACEMAPPING
    {
        public INTERFACEMAPPING() { }
        public virtual int ID { get; set; }
        public virtual string MSGID { get; set; }
        public virtual string REQUESTTYPE { get; set; }
        public virtual int REQUESTSLNO { get; set; }
        public virtual int STATUS { get; set; }
        public virtual DateTime? REQUESTDATE { get; set; }
        public virtual DateTime? RESPONSEDATE { get; set; }
    }
}
