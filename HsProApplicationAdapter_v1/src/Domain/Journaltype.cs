/*
 * Entity with a name, an int KontaktSpmNr, four bool flags and the list of Barn that refer to it
 * through RelatedJournaltype.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Journaltype
    {
        public virtual int Id { get; set; }
        public virtual string Navn { get; set; }
        public virtual int KontaktSpmNr { get; set; }

        public virtual bool Betalingsknapp { get; set; }
        public virtual bool Percentil { get; set; }
        public virtual bool SkoleBarnehage { get; set; }
        public virtual bool FodeIns { get; set; }

        private IList<Barn> _barn;
        public virtual IList<Barn> Barn { get { return _barn; } set { _barn = value; } }

        /// <summary>
        /// The list starts empty, and nothing here sets Barn.RelatedJournaltype when items are
        /// added, so callers set both sides.
        /// </summary>
        public Journaltype()
        {
            _barn = new List<Barn>();
        }
    }
}
