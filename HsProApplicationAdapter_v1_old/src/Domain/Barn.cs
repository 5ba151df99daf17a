/*
 * Barn links one Person, one Journaltype and one Instans, and owns a list of Kontakt records; the
 * nullable Sted, Journal and Avsluttet values may be left unset.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class Barn
    {
        private int _id;
        private IList<Kontakt> _kontakter;

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual Person RelatedPerson { get; set; }
        public virtual int? Sted { get; set; }
        public virtual byte? Journal { get; set; }
        public virtual string Ansvarlig { get; set; }
        public virtual bool? Avsluttet { get; set; }
        public virtual IList<Kontakt> Kontakter
        {
            get { return _kontakter; }
            set { _kontakter = value; }
        }
        public virtual Journaltype RelatedJournaltype { get; set; }
        public virtual Instans RelatedInstans { get; set; }


        /// <summary>
        /// Kontakter starts as an empty list so callers can add to it without a null check, though
        /// the setter can still replace it, even with null.
        /// </summary>
        public Barn()
        {
            _kontakter = new List<Kontakt>();
        }
    }
}
