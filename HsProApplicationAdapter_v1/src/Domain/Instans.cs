/*
 * Entity with an optional Sted number and the list of Barn that refer to it through
 * RelatedInstans.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Instans
    {
        public virtual int Id { get; set; }
        public virtual int? Sted { get; set; }
        private IList<Barn> _barn;
        public virtual IList<Barn> Barn { get { return _barn; } set { _barn = value; } }

        /// <summary>
        /// Starting with an empty list keeps Barn non-null until a setter replaces it.
        /// </summary>
        public Instans()
        {
            _barn = new List<Barn>();
        }
    }
}
