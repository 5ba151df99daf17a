/*
 * Entity that ties together a Person, a Journaltype and an Instans and owns a list of Kontakt;
 * every member is virtual, so a proxying mapper can override it.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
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
        public virtual IList<Kontakt> Kontakter { get { return _kontakter; } set { _kontakter = value; } }
        public virtual Journaltype RelatedJournaltype { get; set; }
        public virtual Instans RelatedInstans { get; set; }

        /// <summary>
        /// The list starts empty, so Kontakter is never null on a new Barn; adding a Kontakt here
        /// does not set its RelatedBarn, so callers must set both sides.
        /// </summary>
        public Barn()
        {
            _kontakter = new List<Kontakt>();
        }
    }
}
