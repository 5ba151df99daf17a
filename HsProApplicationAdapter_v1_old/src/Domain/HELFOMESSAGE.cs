/*
 * Flat HELFOMESSAGE row with nullable SENTDATE and RECEIVEDDATE, nullable PERSONNR, CONTACTNR and
 * STATUS numbers, a RAISEDBYEMPLOYEE string, five nullable GRAVIDTEKST numbers and a RESPONSETEXT.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class HELFOMESSAGE
    {
        public HELFOMESSAGE() { }
        /// <summary>
        /// ID is the only non-nullable value here, so it reads 0 until set while every other member
        /// starts null.
        /// </summary>
        public virtual int ID { get; set; }
        public virtual DateTime? SENTDATE { get; set; }
        public virtual DateTime? RECEIVEDDATE { get; set; }
        public virtual int? PERSONNR { get; set; }
        public virtual int? CONTACTNR { get; set; }
        public virtual int? STATUS { get; set; }
        public virtual string RAISEDBYEMPLOYEE { get; set; }
        public virtual int? GRAVIDTEKST1 { get; set; }
        public virtual int? GRAVIDTEKST2 { get; set; }
        public virtual int? GRAVIDTEKST3 { get; set; }
        public virtual int? GRAVIDTEKST4 { get; set; }
        public virtual int? GRAVIDTEKST5 { get; set; }
        public virtual string RESPONSETEXT { get; set; }


    }
}
