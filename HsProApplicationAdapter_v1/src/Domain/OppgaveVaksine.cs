/*
 * Row under an Oppgave with four bool flags, a SysvakStatus and an optional MsgId.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class OppgaveVaksine
    {
        private int _id;

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        public virtual Oppgave RelatedOppgave { get; set; }

        public virtual bool Oppfolging { get; set; }
        public virtual bool SendSysvak { get; set; }
        public virtual bool VaksineSatt { get; set; }
        public virtual bool VaksineSattAnnetSted { get; set; }

        /// <summary>
        /// MsgId is a bare int, not a Message reference, so nothing here checks that it matches an
        /// existing Message.
        /// </summary>
        public virtual int? MsgId { get; set; }

        public virtual SysvakStatus SysvakStatus { get; set; }
    }
}
