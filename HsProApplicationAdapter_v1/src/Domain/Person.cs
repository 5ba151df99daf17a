/*
 * Entity with a nullable Fodt date, the strings Personnummer, DufNr and Dnr, two name strings, and
 * the Barn records whose RelatedPerson points here.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain
{
    public class Person
    {
        private int _id;
        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        public virtual DateTime? Fodt { get; set; }
        public virtual string Personnummer { get; set; }
        public virtual string Fornavn { get; set; }
        public virtual string Etternavn { get; set; }
        public virtual string DufNr { get; set; }
        public virtual string Dnr { get; set; }
        private IList<Barn> _barn;
        public virtual IList<Barn> Barn { get { return _barn; } set { _barn = value; } }

        /// <summary>
        /// Starting with an empty list keeps Barn non-null on a new Person; adding to it does not
        /// set Barn.RelatedPerson.
        /// </summary>
        public Person()
        {
            _barn = new List<Barn>();
        }
    }
}
