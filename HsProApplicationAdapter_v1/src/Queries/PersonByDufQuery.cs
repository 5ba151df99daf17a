/*
 * Builds an NHibernate criteria query for Person records whose DufNr equals a number set
 * beforehand.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Queries
{
    using NHibernate;
    using NHibernate.Criterion;

    using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Domain;

    public class PersonByDufQuery : IQuery
    {
        #region Private fields

        private string _dufNr;

        #endregion Private fields

        #region Public properties

        public string DufNr
        {
            get { return _dufNr; }
            set { _dufNr = value; }
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Set DufNr before calling, because the value is read once here. Later changes to DufNr do
        /// not affect criteria already built, and running the criteria is left to the caller.
        /// </summary>
        public ICriteria GetQuery(ISession session)
        {
            return session.CreateCriteria<Person>()
                .Add(Restrictions.Eq("DufNr", _dufNr));
        }

        #endregion Public methods
    }
}
