/*
 * Oppgave belongs to one Kontakt, keeps a byte SYSVAK and an ANSATT string, and owns a list of
 * OppgaveVaksine. Each OppgaveVaksine points back to its Oppgave and carries four boolean flags,
 * an optional MsgId and a SysvakStatus.
 */
using System.Collections;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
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
        /// MsgId is nullable, so an entry without one stays null rather than 0.
        /// </summary>
        public virtual int? MsgId { get; set; }

        public virtual SysvakStatus SysvakStatus { get; set; }
    }

    public class Oppgave
    {
        private int _id;
        private IList<OppgaveVaksine> _oppgaveVaksiner;
        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        public virtual byte SYSVAK { get; set; }
        public virtual string ANSATT { get; set; }
        public virtual Kontakt RelatedKontakt { get; set; }

        public virtual IList<OppgaveVaksine> OppgaveVaksiner
        {
            get { return _oppgaveVaksiner; }
            set { _oppgaveVaksiner = value; }
        }

        /// <summary>
        /// OppgaveVaksiner starts empty; adding an entry here does not fill that entry's
        /// RelatedOppgave, so callers set it themselves.
        /// </summary>
        public Oppgave()
        {
            _oppgaveVaksiner = new List<OppgaveVaksine>();
        }
    }
}
