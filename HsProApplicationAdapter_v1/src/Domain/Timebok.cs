/*
 * Entity with a nullable Fra time, a Merknad note and the Kontakt entries linked to it;
 * Kontakt.Timeboker is the other side of that link.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Timebok
    {
        private int _id;
        private IList<Kontakt> _kontakter;

        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
        public virtual DateTime? Fra { get; set; }
        public virtual string Merknad { get; set; }

        public virtual IList<Kontakt> Kontakter { get { return _kontakter; } set { _kontakter = value; } }

        /// <summary>
        /// The list starts empty, and neither side updates the other when items are added.
        /// </summary>
        public Timebok()
        {
            _kontakter = new List<Kontakt>();
        }
    }
}
