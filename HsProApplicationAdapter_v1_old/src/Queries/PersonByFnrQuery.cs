/*
 * Finds a Person by a fødselsnummer string, which the Fnr setter splits into a birth date and a
 * five-character personnummer. Both parts are queried for exact equality.
 */
using System;
using NHibernate;
using NHibernate.Criterion;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Domain;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Queries {
    public class PersonByFnrQuery : IQuery {
        private DateTime _fodt;
        private string _persnr;
        /// <summary>
        /// Reading Fnr rebuilds a string from the stored parts: the date as ddMMyy followed by the
        /// five characters.
        /// </summary>
        public string Fnr {
            get {
                return _fodt.ToString("ddMMyy") + _persnr;
            }
            set {
                _fodt = Converter.ToDateOfBirth(value);
                // Takes characters 6 to 10 of the cleaned string, so a cleaned value shorter than
                // 11 characters throws ArgumentOutOfRangeException.
                _persnr = Converter.CleanUpFodselsnummer(value).Substring(6,5);
            }
        }

        public ICriteria GetQuery(ISession session) {
            return session.CreateCriteria<Person>().Add(Restrictions.Eq("Fodt", _fodt)).Add(Restrictions.Eq("Personnummer", _persnr));
        }
    }
}
