/*
 * Kontakt belongs to one Barn and holds an optional SignertDato, two byte codes (EpjStatus and
 * Status), a Merknad, and SMSMobil and SMSTekst strings. It also owns two lists, Timeboker and
 * Oppgaver.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class Kontakt
    {
        private int _id;
        private IList<Timebok> _timeboker;
        private IList<Oppgave> _oppgaver;

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual Barn RelatedBarn { get; set; }
        public virtual DateTime? SignertDato { get; set; }
        public virtual byte EpjStatus { get; set; }
        public virtual string Merknad { get; set; }
        public virtual byte Status { get; set; }
        public virtual string SMSMobil { get; set; }
        public virtual string SMSTekst { get; set; }

        public virtual IList<Timebok> Timeboker
        {
            get { return _timeboker; }
            set { _timeboker = value; }
        }

        /// <summary>
        /// Both lists are created here so a new Kontakt can take entries at once; Timebok keeps its
        /// own Kontakter list, and adding on one side does not update the other.
        /// </summary>
        public Kontakt()
        {
            _timeboker = new List<Timebok>();
            _oppgaver = new List<Oppgave>();
        }

        public virtual IList<Oppgave> Oppgaver
        {
            get { return _oppgaver; }
            set { _oppgaver = value; }
        }
    }
}
