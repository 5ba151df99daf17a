/*
 * Person holds an optional Fodt date, a Personnummer string, Fornavn and Etternavn, and a list of
 * Barn that the constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain
{
    public class Person
    {
        private int _id;
        private IList<Barn> _barn;
        public virtual int Id
        {
            get { return _id; }
            private set { _id = value; }
        }

        public virtual DateTime? Fodt { get; set; }
        public virtual string Personnummer { get; set; }
        public virtual string Fornavn { get; set; }
        public virtual string Etternavn { get; set; }
        public virtual IList<Barn> Barn
        {
            get { return _barn; }
            set { _barn = value; }
        }
        /// <summary>
        /// Barn.RelatedPerson links the other way; setting one side does not update the other.
        /// </summary>
        public Person()
        {
            _barn = new List<Barn>();
        }
    }
}
