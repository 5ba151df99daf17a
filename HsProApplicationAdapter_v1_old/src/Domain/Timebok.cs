/*
 * Timebok has an optional Fra DateTime, a Merknad and a list of Kontakt that starts empty; Id has
 * a private setter.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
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
        public virtual IList<Kontakt> Kontakter
        {
            get { return _kontakter; }
            set { _kontakter = value; }
        }

        /// <summary>
        /// Kontakt.Timeboker is a separate list, so links added here are not mirrored there.
        /// </summary>
        public Timebok()
        {
            _kontakter = new List<Kontakt>();
        }
    }
}
