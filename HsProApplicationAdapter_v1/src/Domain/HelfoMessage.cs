/*
 * Flat upper-case record holding nullable sent and received times, PERSONNR and CONTACTNR, a
 * STATUS code, five numbered GRAVIDTEKST ints, a response string and a reference to the Message it
 * belongs to.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class HELFOMESSAGE
    {
        public HELFOMESSAGE()
        {

        }
        /// <summary>
        /// ID has a public setter, unlike the entities here that keep Id private.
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
        public virtual Message Message { get; set; }
    }
}
