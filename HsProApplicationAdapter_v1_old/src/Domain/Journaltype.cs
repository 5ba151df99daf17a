/*
 * Journaltype carries a Navn, a KontaktSpmNr, four boolean flags that default to false
 * (Betalingsknapp, Percentil, SkoleBarnehage, FodeIns) and a list of Barn.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class Journaltype
    {
        private IList<Barn> _barn;
        public virtual int Id { get; set; }
        public virtual string Navn { get; set; }
        public virtual int KontaktSpmNr { get; set; }
        public virtual bool Betalingsknapp { get; set; }
        public virtual bool Percentil { get; set; }
        public virtual bool SkoleBarnehage { get; set; }
        public virtual bool FodeIns { get; set; }

        public virtual IList<Barn> Barn
        {
            get { return _barn; }
            set { _barn = value; }
        }
        /// <summary>
        /// Because the list starts empty, Barn is never null on a new object unless a caller sets
        /// it to null.
        /// </summary>
        public Journaltype()
        {
            _barn = new List<Barn>();
        }
    }
}
