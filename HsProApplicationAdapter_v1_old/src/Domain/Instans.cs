/*
 * Instans has a settable Id and an optional Sted, and collects Barn records in a list that the
 * constructor starts empty and the setter may replace.
 */
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class Instans
    {
        private IList<Barn> _barn;

        public virtual int Id { get; set; }
        public virtual int? Sted { get; set; }

        public virtual IList<Barn> Barn
        {
            get { return _barn; }
            set { _barn = value; }
        }

        public Instans()
        {
            _barn = new List<Barn>();
        }
    }
}
