/*
 * Entity under a Kontakt holding a SYSVAK byte, an ANSATT string and its list of OppgaveVaksine
 * rows.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Oppgave
    {
        private int _id;
        /// <summary>
        /// Message has a private setter and nothing in this class assigns it, so only reflection
        /// can fill it.
        /// </summary>
        public virtual Message Message { get; private set; }
        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual byte SYSVAK { get; set; }
        public virtual string ANSATT { get; set; }
        public virtual Kontakt RelatedKontakt { get; set; }
        private IList<OppgaveVaksine> _oppgaveVaksiner;
        public virtual IList<OppgaveVaksine> OppgaveVaksiner { get { return _oppgaveVaksiner; } set { _oppgaveVaksiner = value; } }

        /// <summary>
        /// The list starts empty, so OppgaveVaksiner is never null on a new Oppgave.
        /// </summary>
        public Oppgave()
        {
            _oppgaveVaksiner = new List<OppgaveVaksine>();
        }
    }
}
