/*
 * Finds Person records by a national identity number that is split into a birth date and a
 * five-digit personal number. The Fnr setter does the split with Converter helpers, and GetQuery
 * requires both parts to match.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    using System;

    using NHibernate;
    using NHibernate.Criterion;
    using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools;

    public class PersonByFnrQuery : IQuery
    {
        #region Private fields

        private DateTime _fodt;

        private string _persnr;

        #endregion Private fields

        #region Public properties

        public string Fnr
        {
            // Rebuilds the number as ddMMyy plus the stored digits, so 1 March 1985 with 12345
            // gives 01038512345.
            get { return _fodt.ToString("ddMMyy") + _persnr; }
            set
            {
                _fodt = Converter.ToDateOfBirth(value);
                // Takes the five characters after the first six of the cleaned string. A cleaned
                // value shorter than 11 characters makes Substring throw
                // ArgumentOutOfRangeException.
                _persnr = Converter.CleanUpFodselsnummer(value).Substring(6, 5);
            }
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Both restrictions must hold. If Fnr was never set, the query compares against
        /// DateTime.MinValue and a null personal number.
        /// </summary>
        public ICriteria GetQuery(ISession session)
        {
            return session.CreateCriteria<Person>()
                .Add(Restrictions.Eq("Fodt", _fodt))
                .Add(Restrictions.Eq("Personnummer", _persnr));
        }

        #endregion Public methods
    }
}
